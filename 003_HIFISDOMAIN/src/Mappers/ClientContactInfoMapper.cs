using System;
using HIFIS.DATA.EntityDataModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Linq;

namespace HIFIS.DOMAIN.Mappers
{
    /// <summary>
    /// Converts digital contact rows between the entity model and the ClientContactInfoList
    /// contract.
    /// </summary>
    public static class ClientContactInfoMapper
    {
        #region WCF <=> EF conversion methods

        /// <summary>
        /// Convert WCF to EF
        /// </summary>
        /// <param name="pEF">The EF object that will be updated with data from pWCF</param>
        /// <param name="pWCF">The WCF object</param>
        /// <param name="authentication">The authenticated user's credential</param>
        /// <returns></returns>
        public static HIFIS_DigitalContacts ToEF(HIFIS_DigitalContacts pEF, ClientContactInfoList pWCF, Authentication authentication)
        {
            // A null pEF yields a new entity. Otherwise the given instance is updated in place and
            // returned, so callers can pass an entity they already hold.
            if (pEF == null)
            {
                pEF = new HIFIS_DigitalContacts();
            }
            pEF.PersonID = pWCF.PersonID;
            pEF.DigitalContactValue = pWCF.DigitalContactValue;
            pEF.DigitalContactID = pWCF.DigitalContactID;
            pEF.DigitalContactTypeID = pWCF.DigitalContactTypeID;
            pEF.DigitalContactExt = pWCF.DigitalContactExt;
            BaseTableMapper.ToEF(pEF, pWCF, authentication);
            return pEF;
        }

        /// <summary>
        /// Convert EF to WCF
        /// </summary>
        /// <param name="EFAdditionalContactInfo">Entity Framework object</param>
        /// <param name="authentication">Client authentication information</param>
        /// <returns>WCF version of contract</returns>
        public static ClientContactInfoList ToWCF(HIFIS_DigitalContacts EFAdditionalContactInfo, Authentication authentication)
        {
            var x = new ClientContactInfoList();
            // PersonID is nullable on the entity and must have a value here, because
            // Nullable.Value throws InvalidOperationException when it is empty.
            x.PersonID = EFAdditionalContactInfo.PersonID.Value;
            x.DigitalContactTypeID = EFAdditionalContactInfo.DigitalContactTypeID;
            x.DigitalContactValue = EFAdditionalContactInfo.DigitalContactValue;
            x.DigitalContactID = EFAdditionalContactInfo.DigitalContactID;
            x.DigitalContactExt = EFAdditionalContactInfo.DigitalContactExt;
            BaseTableMapper.ToWCF(x, EFAdditionalContactInfo);

            return x;
        }
    }
    #endregion
}
