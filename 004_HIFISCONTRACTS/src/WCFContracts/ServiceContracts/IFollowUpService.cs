/*
 * WCF contract for follow-ups, which can be listed by service ID or by client house ID, read
 * singly, and inserted in three forms: plain, placement and housing history. Placement follow-ups
 * have their own read and a details list keyed by the follow-up ID. Only the plain kind has an
 * update operation here.
 */
using System.Collections.Generic;
using System.ServiceModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    [ServiceContract]
    public interface IFollowUpService
    {
        /// <summary>
        /// serviceID is a long here, while the other IDs in this contract are int.
        /// </summary>
        [OperationContract]
        List<FollowUp> GetList(long serviceID, Authentication authentication);

        [OperationContract]
        List<FollowUp> GetClientHouseFollowUpList(int clienthouseID, Authentication authentication);

        [OperationContract]
        FollowUp GetFollowUp(int followUpID, Authentication authentication);

        [OperationContract]
        FollowUpPlacement GetPlacementFollowUp(int followUpID, Authentication authentication);

        [OperationContract]
        List<FollowUpPlacementDetails> GetPlacementFollowUpDetailsList(int followUpID, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertPlacementFollowUp(FollowUpPlacement wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertHousingHistoryFollowUp(FollowUpHousingHistory wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertFollowUp(FollowUp wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateFollowUp(FollowUp wcf, Authentication authentication);

    }
}
