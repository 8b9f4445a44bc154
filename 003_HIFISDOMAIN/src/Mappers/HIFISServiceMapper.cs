/*
 * Converts service records in both directions between the entity data model and the WCF data
 * contracts. ToWCFMini and ToWCF read an entity through its loaded navigation properties
 * (organization, reason type, places, client links) and use the authentication to choose
 * language-specific display names. ToWCF gets its referral place labels from the private
 * ExternalInformation struct. The three ToEF overloads go the other way: one builds a full copy
 * including ServiceID, one builds a new entity tied to a given client, and one overwrites an
 * existing entity in place.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Linq;
using dom = HIFIS.DATA.EntityDataModel;

namespace HIFIS.DOMAIN.Mappers
{
    public static class HIFISServiceMapper
    {
        /// <summary>
        /// Produces a short summary. Client ID and name come from the first linked client-service
        /// row, so the entity needs at least one HIFIS_Client_Services entry loaded, along with its
        /// client and person.
        /// </summary>
        public static HIFISServiceMini ToWCFMini(dom.HIFIS_Services ef, Authentication authentication)
        {
            var wcf = new HIFISServiceMini()
            {
                ServiceID = ef.ServiceID,
                OrganizationName = BaseTableMapper.OrgName(ef.HIFIS_Organizations, authentication),
                NumberOfPeople = ef.NumberOfPeople,
                DateStart = ef.DateStart,
                ClientID = ef.HIFIS_Client_Services.FirstOrDefault().HIFIS_Clients.ClientID,
                ClientFirstName = ef.HIFIS_Client_Services.FirstOrDefault().HIFIS_Clients.HIFIS_People.FirstName,
                ClientLastName = ef.HIFIS_Client_Services.FirstOrDefault().HIFIS_Clients.HIFIS_People.LastName,
            };
            return wcf;
        }

        public static HIFISService ToWCF(dom.HIFIS_Services ef, Authentication authentication)
        {
            // Place labels are resolved up front so the initializer can read them as plain fields.
            // Either label stays null when its place is absent.
            var externals = new ExternalInformation(ef, authentication);
            var wcf = new HIFISService()
            {
                ProgramServiceProviderID = ef.ProgramServiceProviderID,
                ServiceID = ef.ServiceID,
                ServiceTypeID = ef.ServiceTypeID,
                DateStart = ef.DateStart,
                DateEnd = ef.DateEnd,
                ReasonForServiceTypeID = ef.ReasonForServiceTypeID,
                ReasonForServiceTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_ReasonForServiceTypes.NameE, ef.HIFIS_ReasonForServiceTypes.NameF, authentication),
                ReferredByName = ef.ReferredByName,
                FromReferrerPlaceID = ef.FromReferrerPlaceID,
                FromReferrerCategID = ef.FromReferrerCategID,
                ToReferrerPlaceID = ef.ToReferrerPlaceID,
                NextAppointment = ef.NextAppointment,
                NumberOfPeople = ef.NumberOfPeople,
                Comments = ef.Comments,
                OrganizationID = ef.OrganizationID,
                OrganizationName = BaseTableMapper.OrgName(ef.HIFIS_Organizations, authentication),
                FromReferrerPlaceName = externals.fromPlaceName,
                ToReferrerPlaceName = externals.toPlaceName,
                Client = ClientMapper.ToWCF(ef.HIFIS_Client_Services.FirstOrDefault().HIFIS_Clients, authentication),
                SessionID = ef.SessionID
            };
            // Runs after the initializer so that BaseTableMapper receives the populated contract
            // together with its source entity.
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Copies ServiceID and passes SessionID and ProgramServiceProviderID through unchanged.
        /// Unlike the other overloads, it does no zero-to-null handling and adds no client link.
        /// </summary>
        public static dom.HIFIS_Services ToEF(HIFISService wcf, Authentication authentication)
        {
            var e = new dom.HIFIS_Services()
            {
                ServiceID = wcf.ServiceID,
                ServiceTypeID = wcf.ServiceTypeID,
                DateStart = wcf.DateStart,
                DateEnd = wcf.DateEnd,
                ReasonForServiceTypeID = wcf.ReasonForServiceTypeID,
                ReferredByName = wcf.ReferredByName,
                FromReferrerPlaceID = wcf.FromReferrerPlaceID,
                FromReferrerCategID = wcf.FromReferrerCategID,
                ToReferrerPlaceID = wcf.ToReferrerPlaceID,
                NextAppointment = wcf.NextAppointment,
                NumberOfPeople = wcf.NumberOfPeople,
                Comments = wcf.Comments,
                OrganizationID = wcf.OrganizationID,
                ProgramServiceProviderID = wcf.ProgramServiceProviderID,
                SessionID = wcf.SessionID
            };
            BaseTableMapper.ToEF(e, wcf, authentication);
            return e;
        }

        /// <summary>
        /// Builds a new service for insertion. ServiceID is not copied, so it keeps the entity's
        /// default. The single client-service row added below carries only clientID and joins the
        /// new service to that client.
        /// </summary>
        internal static void ToEF(out dom.HIFIS_Services entity, HIFISService contract, int clientID, Authentication authentication)
        {
            entity = new dom.HIFIS_Services();
            entity.OrganizationID = contract.OrganizationID;
            entity.ServiceTypeID = contract.ServiceTypeID;
            entity.ReasonForServiceTypeID = contract.ReasonForServiceTypeID;
            entity.DateStart = contract.DateStart;
            entity.DateEnd = contract.DateEnd;
            entity.ReferredByName = contract.ReferredByName;
            entity.FromReferrerPlaceID = contract.FromReferrerPlaceID;
            entity.FromReferrerCategID = contract.FromReferrerCategID;
            entity.ToReferrerPlaceID = contract.ToReferrerPlaceID;
            entity.NextAppointment = contract.NextAppointment;
            entity.NumberOfPeople = contract.NumberOfPeople;
            entity.Comments = contract.Comments;
            entity.ProgramServiceProviderID = contract.ProgramServiceProviderID;
            // The caller's contract is changed too. A contract SessionID of 0 becomes null both
            // here and on the entity, so the caller sees null afterwards.
            if (contract.SessionID == 0)
                contract.SessionID = null; //a sessionID of 0 is invalid and is causing a key violation
            entity.SessionID = contract.SessionID;
            var clientservice = new dom.HIFIS_Client_Services()
            {
                ClientID = clientID
            };
            // Adding the link to the new entity's collection associates the client row with this
            // service without setting a service key by hand.
            entity.HIFIS_Client_Services.Add(clientservice);
            BaseTableMapper.ToEF(entity, contract, authentication);
        }

        /// <summary>
        /// Updates an existing entity field by field. ServiceID and ServiceTypeID are not touched,
        /// so they keep their stored values.
        /// </summary>
        public static void ToEF(ref dom.HIFIS_Services entity, HIFISService contract, Authentication authentication)
        {
            entity.ReferredByName = contract.ReferredByName;
            entity.ToReferrerPlaceID = contract.ToReferrerPlaceID;
            entity.FromReferrerPlaceID = contract.FromReferrerPlaceID;
            entity.ReasonForServiceTypeID = contract.ReasonForServiceTypeID;
            entity.NumberOfPeople = contract.NumberOfPeople;
            entity.NextAppointment = contract.NextAppointment;
            entity.Comments = contract.Comments;
            entity.FromReferrerCategID = contract.FromReferrerCategID;
            entity.DateEnd = contract.DateEnd;
            entity.DateStart = contract.DateStart;
            entity.OrganizationID = contract.OrganizationID;
            // A zero ID is stored as null, while the contract is left as it is. For example,
            // provider 0 gives null and provider 5 gives 5.
            if (contract.ProgramServiceProviderID == 0)
                entity.ProgramServiceProviderID = null;
            else
                entity.ProgramServiceProviderID = contract.ProgramServiceProviderID;
            if (contract.SessionID == 0)
                entity.SessionID = null;
            else
                entity.SessionID = contract.SessionID;
            BaseTableMapper.ToEF(entity, contract, authentication);
        }

        /// <summary>
        /// Holds the from and to referral place labels. HIFIS_Places is read as the from place and
        /// HIFIS_Places1 as the to place.
        /// </summary>
        private struct ExternalInformation
        {
            public string fromPlaceName;
            public string toPlaceName;
            public ExternalInformation(dom.HIFIS_Services ef, Authentication authentication)
            {
                fromPlaceName = null;
                toPlaceName = null;
                if (ef.HIFIS_Places != null)
                {
                    var from = ef.HIFIS_Places;
                    // The label is the category name, in the language chosen from NameE or NameF
                    // by the authentication, then " - ", then the place name. For example,
                    // category "Shelter" and place "Main St" give "Shelter - Main St".
                    fromPlaceName = from != null ? BaseTableMapper.LanguagePicker(from.HIFIS_ReferrerCategTypes.NameE, from.HIFIS_ReferrerCategTypes.NameF, authentication) + " - " + from.Name : "";
                }
                if (ef.HIFIS_Places1 != null)
                {
                    var to = ef.HIFIS_Places1;
                    toPlaceName = to != null ? BaseTableMapper.LanguagePicker(to.HIFIS_ReferrerCategTypes.NameE, to.HIFIS_ReferrerCategTypes.NameF, authentication) + " - " + to.Name : "";
                }
            }
        }
    }
}
