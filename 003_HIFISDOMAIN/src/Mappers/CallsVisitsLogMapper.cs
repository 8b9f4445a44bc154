/*
 * Maps client contact events between the HIFIS_Client_ContactEventTypes entity and the
 * CallsVisitsLog contract. ToWCF copies every column, while ToWCF_Mini copies a smaller set of
 * them. Both choose the event type name by language, read the organization name and the client's
 * name through navigation properties, and then add the base columns through BaseTableMapper. ToEF
 * builds a new entity from the contract and leaves out those looked-up names.
 */
using HIFIS.DATA.EntityDataModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Linq;

namespace HIFIS.DOMAIN.Mappers
{
    /// <summary>
    /// Mapper logic for converting Calls Visits data classes for the UI layout and entities for persistence in the Data Access layers. 
    /// </summary>
    public static class CallsVisitsLogMapper
    {        
        #region ToWCF

        /// <summary>
        /// Converts from Entity to WCF format.
        /// </summary>
        /// <param name="ef">The entity object to convert.</param>
        /// <param name="authentication">logged user informations</param>
        /// <returns></returns>
        public static CallsVisitsLog ToWCF(HIFIS_Client_ContactEventTypes ef, Authentication authentication)
        {
            // The contact event type and the client's person are read without null checks, so both
            // must be reachable from the entity.
            var wcf = new CallsVisitsLog
            {                
                ClientID = ef.ClientID,
                ClientContactEventTypeID = ef.ClientContactEventTypeID,
                ContactEventTypeID = ef.ContactEventTypeID,                
                ContactEventTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_ContactEventTypes.NameE, ef.HIFIS_ContactEventTypes.NameF, authentication),
                EventDateTime = ef.EventDateTime,
                OtherPartyName = ef.OtherPartyName,
                Comments = ef.Comments,
                OrganizationID = ef.OrganizationID,
                OrganizationName = BaseTableMapper.OrgName(ef.HIFIS_Organizations,authentication),
                DurationMinutes = ef.DurationMinutes,
                ExResidentYN = ef.ExResidentYN,
                GeoRegionTypeID = ef.GeoRegionTypeID,
                Subject = ef.Subject,
                NatureOfContactTypeID = ef.NatureOfContactTypeID,
                IncomingYN = ef.IncomingYN,
                ClientLastName = ef.HIFIS_Clients.HIFIS_People.LastName,
                ClientFirstName = ef.HIFIS_Clients.HIFIS_People.FirstName
            };
            // The base table columns are filled after the event-specific fields.
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Extension form that leaves out ContactEventTypeID, Comments, DurationMinutes,
        /// ExResidentYN, GeoRegionTypeID and IncomingYN, so those stay at their defaults in the
        /// result.
        /// </summary>
        public static CallsVisitsLog ToWCF_Mini(this HIFIS_Client_ContactEventTypes ef, Authentication authentication)
        {
            var wcf = new CallsVisitsLog
            {
                ClientID = ef.ClientID,
                ClientContactEventTypeID = ef.ClientContactEventTypeID,
                ContactEventTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_ContactEventTypes.NameE, ef.HIFIS_ContactEventTypes.NameF, authentication),
                EventDateTime = ef.EventDateTime,
                OtherPartyName = ef.OtherPartyName,
                Subject = ef.Subject,
                NatureOfContactTypeID = ef.NatureOfContactTypeID,
                ClientLastName = ef.HIFIS_Clients.HIFIS_People.LastName,
                ClientFirstName = ef.HIFIS_Clients.HIFIS_People.FirstName,
                OrganizationID = ef.OrganizationID,
                OrganizationName = BaseTableMapper.OrgName(ef.HIFIS_Organizations, authentication)
            };
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        #endregion

        #region ToEF

        /// <summary>
        /// Converts from WCF to Entity format with all the properties.
        /// </summary>
        /// <param name="wcf">WCF data contract.</param>
        /// <returns></returns>
        public static HIFIS_Client_ContactEventTypes ToEF(CallsVisitsLog wcf, Authentication authentication)
        {
            // The display names that ToWCF sets are not copied back, so only key and value columns
            // reach the entity.
            var ef = new HIFIS_Client_ContactEventTypes
            {
                ClientID = wcf.ClientID,
                ClientContactEventTypeID = wcf.ClientContactEventTypeID,
                ContactEventTypeID = wcf.ContactEventTypeID,
                EventDateTime = wcf.EventDateTime,
                OtherPartyName = wcf.OtherPartyName,
                Comments = wcf.Comments,
                OrganizationID = wcf.OrganizationID,
                DurationMinutes = wcf.DurationMinutes,
                ExResidentYN = wcf.ExResidentYN,
                GeoRegionTypeID = wcf.GeoRegionTypeID,
                Subject = wcf.Subject,
                NatureOfContactTypeID = wcf.NatureOfContactTypeID,
                IncomingYN = wcf.IncomingYN
            };
            // BaseTableMapper.ToEF receives the authentication together with the contract, after
            // the event columns are set.
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        #endregion
    }

}
