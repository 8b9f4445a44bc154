/*
 * Declares the WCF contract for bulletins. It offers reads, inserts, updates and removals, plus
 * per-bulletin Acknowledge and Close actions, each taking an Authentication.
 */
using System.Collections.Generic;
using System.ServiceModel;

using HIFIS.CONTRACTS;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;


namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    [ServiceContract]
    public interface IBulletinsService
    {
        [OperationContract]
        Bulletin Get(int bulletinID, Authentication authentication);

        /// <summary>
        /// Returns BulletinMeta entries rather than full Bulletin objects. GetUserList takes the
        /// same filter type but returns a BulletinList.
        /// </summary>
        [OperationContract]
        List<BulletinMeta> GetList(Authentication authentication, BulletinFilter filters);

        [OperationContract]
        BulletinList GetUserList(Authentication authentication, BulletinFilter filters);

        [OperationContract]
        WCFValidationResult Insert(Bulletin bulletin, Authentication authentication);

        [OperationContract]
        WCFValidationResult Update(Bulletin bulletin, Authentication authentication);

        [OperationContract]
        WCFValidationResult Remove(int bulletinID, Authentication authentication);

        /// <summary>
        /// Acknowledge and Close identify the bulletin by ID only and report through
        /// WCFValidationResult like the write operations.
        /// </summary>
        [OperationContract]
        WCFValidationResult Acknowledge(int bulletinID, Authentication authentication);

        [OperationContract]
        WCFValidationResult Close(int bulletinID, Authentication authentication);

    }
}
