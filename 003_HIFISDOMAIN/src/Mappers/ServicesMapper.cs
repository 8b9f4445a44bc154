/*
 * Maps service records between the WCF `Service` contract and the Entity Framework entities behind
 * it. The `ToEF_*` methods fill entities the caller passes in: the service row, its program link
 * rows and its client link rows. Each of them ends with `BaseTableMapper.ToEF`. The three
 * `ToWCF_*` methods read a service entity at different levels of detail. They walk its navigation
 * properties (organization, reason type, client links with clients, program links), so those must
 * be loadable when the method is called.
 */
using System.Collections.Generic;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using System;
using System.Linq;

namespace HIFIS.DOMAIN.Mappers
{
    public class ServicesMapper
    {
        /// <summary>
        /// Service type IDs for which `ToEF_Service` fills a missing end date with the start date.
        /// </summary>
        private static List<short> oneTimeServices = new List<short>
        {
            31,
            34,
            36,
            39,
            41,
            42
        };

        /// <summary>
        /// Copies the contract onto an existing entity and returns that same instance, so the
        /// method works for both inserts and updates.
        /// </summary>
        public static HIFIS_Services ToEF_Service(HIFIS_Services serviceEntity, Service service, Authentication authentication)
        {
            serviceEntity.OrganizationID = service.OrganizationID;
            serviceEntity.ServiceTypeID = service.ServiceTypeID;
            serviceEntity.ReasonForServiceTypeID = service.ReasonForServiceTypeID;
            serviceEntity.ReferredByName = service.ReferredBy;
            serviceEntity.DateStart = service.DateStart;
            serviceEntity.DateEnd = service.DateEnd;
            // An end date the caller supplies is always kept. For example, type 34 with
            // `DateStart` 10:00 and no `DateEnd` gets `DateEnd` 10:00, while a type outside the
            // list keeps a null end.
            if (!serviceEntity.DateEnd.HasValue && oneTimeServices.Contains(service.ServiceTypeID))
            {
                serviceEntity.DateEnd = service.DateStart;
            }
            serviceEntity.Comments = service.Comments;
            // A referrer ID of 0 is stored as null, so 0 and null both mean "no referrer" in the
            // entity.
            serviceEntity.FromReferrerPlaceID = service.ReferredFromID == 0 ? null : service.ReferredFromID;
            serviceEntity.ToReferrerPlaceID = service.ReferredToID == 0 ? null : service.ReferredToID;

            BaseTableMapper.ToEF(serviceEntity, service, authentication);

            return serviceEntity;
        }

        /// <summary>
        /// The link row takes its start and end dates from the service, so the program link covers
        /// the same period as the service.
        /// </summary>
        public static HIFIS_Services_SP_Programs ToEF_SP_Programs(HIFIS_Services_SP_Programs newSPProgram, int sP_ProgramID, Service service, Authentication authentication)
        {
            newSPProgram.ServiceID = service.ServiceID;
            newSPProgram.ProgramServiceProviderID = sP_ProgramID;
            newSPProgram.DateStart = service.DateStart;
            newSPProgram.DateEnd = service.DateEnd;
            BaseTableMapper.ToEF(newSPProgram, service, authentication);
            return newSPProgram;
        }

        public static HIFIS_Client_Services ToEF_Client_Service(HIFIS_Client_Services client_service, int clientID, Service service, Authentication authentication)
        {

            client_service.ClientID = clientID;
            client_service.ServiceID = service.ServiceID;
            // For example, with `PrimaryClientID` 7, client 7 is stored as "Y" and client 9 as
            // "N".
            client_service.PrimaryClientYN = service.PrimaryClientID == clientID ? "Y" : "N";
            BaseTableMapper.ToEF(client_service, service, authentication);

            return client_service;
        }

        /// <summary>
        /// Full read of a service, including referral fields, comments and the programs active now.
        /// </summary>
        public static Service ToWCF_Service(Service service, HIFIS_Services serviceEntity, Authentication authentication, bool isReservation = false)
        {
            service.ServiceID = serviceEntity.ServiceID;
            service.OrganizationID = serviceEntity.OrganizationID;
            service.OrganizationName = BaseTableMapper.OrgName(serviceEntity.HIFIS_Organizations, authentication);
            service.ServiceTypeID = serviceEntity.ServiceTypeID;
            service.ReferredBy = serviceEntity.ReferredByName;
            service.DateStart = serviceEntity.DateStart;
            service.DateEnd = serviceEntity.DateEnd;
            service.Comments = serviceEntity.Comments;
            service.ReferredFromID = serviceEntity.FromReferrerPlaceID;
            service.ReferredToID = serviceEntity.ToReferrerPlaceID;
            service.ReasonForServiceTypeID = serviceEntity.ReasonForServiceTypeID;
            // A null reason type gives an empty name. Otherwise the English or French name is
            // picked through `authentication`, which needs the reason type navigation loaded.
            service.ReasonForServiceName = serviceEntity.ReasonForServiceTypeID == null ? "" : BaseTableMapper.LanguagePicker(serviceEntity.HIFIS_ReasonForServiceTypes.NameE, serviceEntity.HIFIS_ReasonForServiceTypes.NameF, authentication);

            // Takes the first client link flagged "Y". If there is none, `PrimaryClientID` keeps
            // whatever value the passed-in contract already had.
            var client_service = serviceEntity.HIFIS_Client_Services
                                    .Where(c => c.PrimaryClientYN == "Y")
                                    .FirstOrDefault();

            if (client_service != null)
                service.PrimaryClientID = client_service.ClientID;

            // Gives one client contract per client link, the primary client included, in
            // collection order.
            service.Clients = serviceEntity.HIFIS_Client_Services
                                .Select(cs => ClientMapper.ToWCF(cs.HIFIS_Clients, authentication))
                                .ToList();

            // Keeps programs whose period contains the current time, with a null end meaning
            // open-ended. For example, a program from last month with no end is kept, and one that
            // ended yesterday is dropped.
            service.AssociatedProgramIDs = serviceEntity.HIFIS_Services_SP_Programs.Where(p => p.DateStart <= DateTime.Now && (p.DateEnd >= DateTime.Now || !p.DateEnd.HasValue)).Select(p => p.ProgramServiceProviderID).ToList();

            BaseTableMapper.ToWCF(service, serviceEntity);
            return service;
        }

        /// <summary>
        /// Lighter read that fills organization, dates and clients only.
        /// </summary>
        public static Service ToWCF_ServiceMini(Service service, HIFIS_Services serviceEntity, Authentication authentication, bool isReservation = false)
        {
            service.OrganizationName = BaseTableMapper.OrgName(serviceEntity.HIFIS_Organizations, authentication);
            // Reads the ID from the loaded organization rather than the foreign key column, so
            // this throws if `HIFIS_Organizations` is null.
            service.OrganizationID = serviceEntity.HIFIS_Organizations.OrganizationID;
            service.DateStart = serviceEntity.DateStart;
            service.DateEnd = serviceEntity.DateEnd;

            var client_service = serviceEntity.HIFIS_Client_Services
                                    .Where(c => c.PrimaryClientYN == "Y")
                                    .FirstOrDefault();

            if (client_service != null)
                service.PrimaryClientID = client_service.ClientID;

            service.Clients = serviceEntity.HIFIS_Client_Services
                                .Select(cs => ClientMapper.ToWCF(cs.HIFIS_Clients, authentication))
                                .ToList();
            BaseTableMapper.ToWCF(service, serviceEntity);

            return service;
        }

        /// <summary>
        /// Summary read: it adds service type and reason to the `Mini` fields but leaves out
        /// referral data, comments and program IDs.
        /// </summary>
        public static Service ToWCF_Service_Meta(Service service, HIFIS_Services serviceEntity, Authentication authentication)
        {
            service.ServiceID = serviceEntity.ServiceID;
            service.OrganizationID = serviceEntity.OrganizationID;
            service.OrganizationName = BaseTableMapper.OrgName(serviceEntity.HIFIS_Organizations, authentication);
            service.ServiceTypeID = serviceEntity.ServiceTypeID;
            service.ReasonForServiceTypeID = serviceEntity.ReasonForServiceTypeID;
            service.ReasonForServiceName = serviceEntity.ReasonForServiceTypeID == null ? "" : BaseTableMapper.LanguagePicker(serviceEntity.HIFIS_ReasonForServiceTypes.NameE, serviceEntity.HIFIS_ReasonForServiceTypes.NameF, authentication);
            service.DateStart = serviceEntity.DateStart;
            service.DateEnd = serviceEntity.DateEnd;
            var client_service = serviceEntity.HIFIS_Client_Services
                .Where(c => c.PrimaryClientYN == "Y").FirstOrDefault();
            if (client_service != null)
                service.PrimaryClientID = client_service.ClientID;
            service.Clients = serviceEntity.HIFIS_Client_Services
                                .Select(cs => ClientMapper.ToWCF(cs.HIFIS_Clients, authentication))
                                .ToList();
            BaseTableMapper.ToWCF(service, serviceEntity);
            return service;
        }
    }

}
