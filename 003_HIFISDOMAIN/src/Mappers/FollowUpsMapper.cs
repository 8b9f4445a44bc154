/*
 * Converts follow-up records between the data-model entities and the service contract types, in
 * both directions. Entity-to-contract methods copy fields, resolve related names through
 * navigation properties and pass audit fields to BaseTableMapper. Contract-to-entity methods
 * either build a new entity or overwrite selected fields on an existing one. A separate method
 * builds a scheduled follow-up stamped with the current user taken from the user cache.
 */
using System;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
namespace HIFIS.DOMAIN.Mappers
{
    public static class FollowUpsMapper
    {
        public static FollowUp ToWCF(this HIFIS_FollowUps ef, Authentication authentication)
        {
            FollowUp wcf = new FollowUp();
            wcf.FollowUpID = ef.FollowUpID;
            wcf.DateOfCheck = ef.DateOfCheck;
            wcf.NumberOfMonths = ef.NumberOfMonths;
            wcf.OrganizationID = ef.OrgID;
            // The organization name is resolved from the related organization entity, using the
            // caller's authentication.
            wcf.OrganizationName = BaseTableMapper.OrgName(ef.HIFIS_Organizations, authentication);
            wcf.CaseWorkerUserID = ef.LastUpdatedBy;
            wcf.ServiceID = ef.ServiceID;
            wcf.Comments = ef.Comments;            
            // ServiceTypeID is read through the service navigation only when ServiceID is set;
            // otherwise it keeps its default value.
            if(ef.ServiceID.HasValue)
                wcf.ServiceTypeID = ef.HIFIS_Services.ServiceTypeID;
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        public static HIFIS_FollowUps ToEF(this FollowUp wcf, Authentication authentication)
        {
            HIFIS_FollowUps ef = new HIFIS_FollowUps();
            ef.FollowUpID = wcf.FollowUpID;
            ef.DateOfCheck = wcf.DateOfCheck;
            ef.NumberOfMonths = wcf.NumberOfMonths;
            ef.OrgID = wcf.OrganizationID;
            ef.ServiceID = wcf.ServiceID;
            ef.Comments = wcf.Comments;
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Updates an existing entity in place. FollowUpID, OrgID and ServiceID keep their stored
        /// values; only the date, month count, comments and base fields are copied from the
        /// contract.
        /// </summary>
        public static HIFIS_FollowUps ToEF(HIFIS_FollowUps ef, FollowUp wcf, Authentication authentication)
        {
            ef.DateOfCheck = wcf.DateOfCheck;
            ef.NumberOfMonths = wcf.NumberOfMonths;
            ef.Comments = wcf.Comments;
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        public static FollowUpPlacementDetails ToWCF(this HIFIS_Followup_Housing ef)
        {
            FollowUpPlacementDetails wcf = new FollowUpPlacementDetails();
            wcf.FollowUpHousingID = ef.FollowupHousingID;
            wcf.FollowUpID = ef.FollowUpID;
            wcf.ClientHouseID = ef.ClientHouseID;
            // Builds the name as "Last, First", for example "Smith, Ann". The client-house, client
            // and person chain must be loaded, or this line throws.
            wcf.ClientName = ef.HIFIS_Clients_Houses.HIFIS_Clients.HIFIS_People.LastName + ", " + ef.HIFIS_Clients_Houses.HIFIS_Clients.HIFIS_People.FirstName;
            wcf.StillInHousingTypeID = ef.StillInHousingTypeID;
            wcf.HousedElsewhereYN = ef.HousedElsewhereYN;
            wcf.ReasonLeftHouseTypeID = ef.ReasonLeftHouseTypeID;
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        public static HIFIS_ScheduledFollowUps ToEF(long? serviceID, DateTime? scheduledFollowUpDate, Authentication authentication)
        {
            HIFIS_ScheduledFollowUps ef = new HIFIS_ScheduledFollowUps()
            {
                ServiceID = serviceID,
                ScheduledFollowupDate = scheduledFollowUpDate
            };

            // The created and last-updated fields get the same user ID. DateTime.Now is read
            // twice, so the two timestamps can differ slightly.
            UserProfile userProfile = HIFISUserCache.GetUserVitals(authentication);
            int userId = userProfile.UserID;
            ef.CreatedBy = userId;
            ef.CreatedDate = DateTime.Now;
            ef.LastUpdatedBy = userId;
            ef.LastUpdatedDate = DateTime.Now;

            return ef;
        }
    }
}
