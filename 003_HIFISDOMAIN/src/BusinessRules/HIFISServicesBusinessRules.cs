/*
 * Reads and writes service records and their links to clients, using one repository for services
 * and one for client–service links, both on the shared unit of work. The list methods pass a
 * predicate to the private GetList, which sorts newest DateStart first, loads the rows and then
 * maps each to the contract with ToWCF. Insert and update validate the contract, fill an entity
 * through HIFISServiceMapper, stage it, call SaveChanges and report the ServiceID in the
 * validation result. Exceptions in those steps are caught into the result. Some methods return
 * entity types rather than contracts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Classes;
using ENUMS = HIFIS.ENUMS;
using System.Security;
using HIFIS.DOMAIN.Mappers;

namespace HIFIS.DOMAIN.BusinessRules
{
    using CONTRACTS = HIFIS.CONTRACTS.WCFContracts.DataContracts;
    internal class HIFISServicesBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Protected so that subclasses can query services on the same unit of work.
        /// </summary>
        protected DataRepository<HIFIS_Services> drServices;
        protected DataRepository<HIFIS_Client_Services> drClientServices;

        public HIFISServicesBusinessRules(UnitOfWork UnitOfWork)
            : base(UnitOfWork)
        {
            this.drServices = new DataRepository<HIFIS_Services>(UnitOfWork);
            this.drClientServices = new DataRepository<HIFIS_Client_Services>(UnitOfWork);
        }

        /// <summary>
        /// Gets all Services and any attached Service for a single client
        /// </summary>
        /// <param name="clientID">ID of the client</param>
        /// <param name="serviceType">Services type as an int as the ENUM does not play well with WCF and int is easier to work with</param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal List<CONTRACTS.HIFISService> GetListForClient(int clientID, int serviceType, CONTRACTS.Authentication authentication)
        {
            // The client is matched through the link table: a service qualifies when any of its
            // client links carries that client ID and its type matches serviceType.
            return GetList(si => si.HIFIS_Client_Services.Any(c_s => c_s.ClientID == clientID) && si.ServiceTypeID == serviceType, authentication);
        }

        internal List<CONTRACTS.HIFISService> GetListForService(int serviceType, CONTRACTS.Authentication authentication)
        {
            return GetList(si => si.ServiceTypeID == serviceType, authentication);
        }

        internal List<CONTRACTS.HIFISServiceMini> GetListForServiceMini(int serviceType, CONTRACTS.Authentication authentication)
        {
            var query = this.drServices.Get(si => si.ServiceTypeID == serviceType);

            List<CONTRACTS.HIFISServiceMini> list = new List<CONTRACTS.HIFISServiceMini>();
            // The query is enumerated directly and mapped with ToWCFMini in repository order, with
            // no sorting.
            foreach (var ef in query)
            {

                list.Add(ef.ToWCFMini(authentication));
            }
            return list;
        }

        /// <summary>
        /// Executes the query for the various Get methods of this class
        /// </summary>
        /// <param name="query"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        private List<CONTRACTS.HIFISService> GetList(Expression<Func<HIFIS_Services, bool>> query, CONTRACTS.Authentication authentication)
        {
            // The sort is part of the database query because it comes before ToList; the mapping
            // to the contract runs after the rows are loaded.
            return drServices.Get(query).OrderByDescending(o => o.DateStart).ToList().Select(ef => ef.ToWCF(authentication)).ToList();
        }

        public CONTRACTS.HIFISService GetLatestFoodBanksServiceForClient(int ClientID, CONTRACTS.Authentication authentication)
        {
            // This new instance is replaced by the query result on the next statement.
            HIFIS_Services hifisServices = new HIFIS_Services();

            // Among services of type 36 linked to the client, the one with the highest ServiceID
            // counts as the latest, so "latest" follows ID order, not a date.
            hifisServices = this.drServices.Get(s => s.HIFIS_Client_Services.Any(cs => cs.ClientID == ClientID && s.ServiceID == cs.ServiceID && s.ServiceTypeID == 36)).OrderByDescending(s => s.ServiceID).FirstOrDefault();

            if (hifisServices != null)
            {//will be null if no client found.
                return hifisServices.ToWCF(authentication);
            }
            return null;
        }
        public HIFIS_Services GetService(long serviceID, CONTRACTS.Authentication authentication)
        {
            // FirstOrDefault gives null when no service has this ID.
            return this.drServices.Get(c_s => c_s.ServiceID == serviceID).FirstOrDefault();
        }
        public List<HIFIS_Clients> GetClientsOfService(long serviceID, CONTRACTS.Authentication authentication)
        {
            // SingleOrDefault throws if more than one service matches; the loop then adds the
            // client of each link in the order of the service's links.
            var service = this.drServices.Get(s => s.ServiceID == serviceID).SingleOrDefault();
            var clients = new List<HIFIS_Clients>();

            foreach (var hifisClientService in service.HIFIS_Client_Services)
            {
                clients.Add(hifisClientService.HIFIS_Clients);
            }

            return clients;
        }

        protected List<HIFIS_Services> GetServicesForClient(int clientID)
        {
            List<HIFIS_Services> services = new List<HIFIS_Services>();
            var queryClientServices = this.drClientServices.Get(r => r.ClientID == clientID);
            HIFIS_Services service;
            foreach (var clientService in queryClientServices)
            {
                // One query is run for each link; a link whose service is not found adds null to
                // the list.
                service = this.drServices.Get(r => r.ServiceID == clientService.ServiceID).FirstOrDefault(); ;
                services.Add(service);
            }
            return services;
        }

        public CONTRACTS.WCFValidationResult InsertHIFISServiceUsingLastVisit(int clientID, long serviceID, CONTRACTS.Authentication authentication)
        {
            // Copies an existing service to the client by loading it, mapping it to the contract
            // and inserting that as a new service.
            return InsertHIFISService(clientID, GetService(serviceID, authentication).ToWCF(authentication), authentication);
        }
        public CONTRACTS.WCFValidationResult InsertHIFISService(int clientID, CONTRACTS.HIFISService service, CONTRACTS.Authentication authentication)
        {
            CONTRACTS.WCFValidationResult validationResults = new CONTRACTS.WCFValidationResult(false);

            if (DataObjectValidator.TryValidate(service, ref validationResults))
            {
                try
                {
                    HIFIS_Services ef;
                    // The out overload builds a new entity from the contract and ties it to
                    // clientID.
                    HIFISServiceMapper.ToEF(out ef, service, clientID, authentication);

                    this.drServices.Add(ef);

                    this.UnitOfWork.SaveChanges();

                    // ServiceID is read after SaveChanges so it holds the stored key.
                    validationResults.ObjectID = ef.ServiceID;
                }
                catch (Exception excp)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResults, excp);
                }
            }

            return validationResults;
        }

        internal CONTRACTS.HIFISService Select(long serviceID, CONTRACTS.Authentication authentication)
        {
            var ef = this.drServices.GetByID(serviceID);

            return ef.ToWCF(authentication);
        }

        public CONTRACTS.WCFValidationResult UpdateService(CONTRACTS.HIFISService service, CONTRACTS.Authentication authentication)
        {
            CONTRACTS.WCFValidationResult validationResults = new CONTRACTS.WCFValidationResult(false);

            if (DataObjectValidator.TryValidate(service, ref validationResults))
            {
                try
                {
                    // Single throws when the ID is missing, and the catch below reports that in
                    // the result; the stored row is loaded so the ref overload can copy the
                    // contract onto it.
                    var ef = this.drServices.Get(s => s.ServiceID == service.ServiceID).Single();

                    HIFISServiceMapper.ToEF(ref ef, service, authentication);

                    this.drServices.Update(ef);

                    this.UnitOfWork.SaveChanges();

                    // The ID comes from the contract because an update keeps the same ServiceID.
                    validationResults.ObjectID = service.ServiceID;
                }
                catch (Exception excp)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResults, excp);
                }
            }

            return validationResults;
        }

        public HIFIS_Services NewService(int clientID, CONTRACTS.Authentication authentication)
        {
            var ef = new HIFIS_Services();
            // The entity is neither added to the repository nor saved.
            return ef;
        }
    }
}
