using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Mappers;
using HIFIS.DOMAIN.Classes;

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// Rules for saving a service together with its client links and program links, all through the
    /// UnitOfWork passed to the base class. No method here calls SaveChanges.
    /// </summary>
    internal abstract class ServiceBusinessRules : BaseBusinessRules
    {
        public ServiceBusinessRules(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        #region Internal Service Methods (should only be called externally by ClientService via BusinessRules)

        /// <summary>
        /// When a caller passes an entity, it is filled from the contract and added; otherwise a
        /// new one is created. The result starts out invalid, and validation and error formatting
        /// write into it by ref.
        /// </summary>
        internal WCFValidationResult Insert(Service service, Authentication authentication, HIFIS_Services entity = null)
        {
            var result = new WCFValidationResult(false);

            var serviceRepository = new DataRepository<HIFIS_Services>(UnitOfWork);
            var associatedProgramRepository = new DataRepository<HIFIS_Services_SP_Programs>(UnitOfWork);
            var clientsRepository = new DataRepository<HIFIS_Client_Services>(UnitOfWork);

            // If validation fails, nothing is added. After this, Clients and AssociatedProgramIDs
            // are enumerated with no null check, so they must be non-null; ClientFamilyIDs may be
            // null or empty.
            if (DataObjectValidator.TryValidate(service, ref result))
            {
                try
                {
                    if(entity == null)
                    {
                        entity = new HIFIS_Services();
                    }

                    // No de-duplication follows: an ID found in more than one of primary, Clients
                    // and ClientFamilyIDs gets one client row per list.
                    serviceRepository.Add(ServicesMapper.ToEF_Service(entity, service, authentication));

                    //only add the client for service if there is a primary ID
                    if(service.PrimaryClientID != 0)
                        clientsRepository.Add(ServicesMapper.ToEF_Client_Service(new HIFIS_Client_Services(), service.PrimaryClientID, service, authentication));

                    //add the associated clients
                    foreach (var client in service.Clients)
                        clientsRepository.Add(ServicesMapper.ToEF_Client_Service(new HIFIS_Client_Services(), client.ClientID, service, authentication));

                    //add the members of the family
                    if (service.ClientFamilyIDs != null && service.ClientFamilyIDs.Count > 0)
                    {
                        foreach (int clientID in service.ClientFamilyIDs)
                            clientsRepository.Add(ServicesMapper.ToEF_Client_Service(new HIFIS_Client_Services(), clientID, service, authentication));
                    }

                    //add the associated programs
                    foreach (var program in service.AssociatedProgramIDs)
                        associatedProgramRepository.Add(ServicesMapper.ToEF_SP_Programs(new HIFIS_Services_SP_Programs(), program, service, authentication));

                    //if successful, the service ID should be updated from within the EF mapper
                    service.ServiceID = entity.ServiceID;
                }
                catch (Exception ex)
                {
                    // Any exception from mapping or adding becomes messages on the result instead
                    // of propagating. Rows added before the failure are not undone here.
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }

            return result;
        }

        /// <summary>
        /// Updates a service using the WCF data contract service
        /// </summary>
        /// <param name="service">The WCF service to save</param>
        /// <param name="authentication">The authentication structure from a current session with SessionAuthenticate</param>
        /// <returns>A WCF Validation Result giving true or false with a message if it was successful</returns>
        internal WCFValidationResult Update(Service service, Authentication authentication)
        {
            // Programs are reconciled before the service entity is updated, and clients after it.
            // Both steps look up stored rows by service.ServiceID, so it must be the stored ID.
            var result = new WCFValidationResult(false);
            var serviceRepository = new DataRepository<HIFIS_Services>(UnitOfWork);
            var associatedProgramRepository = new DataRepository<HIFIS_Services_SP_Programs>(UnitOfWork);

            if (DataObjectValidator.TryValidate(service, ref result))
            {
                try
                {
                    // grab the service from the database
                    HIFIS_Services entity = serviceRepository.GetByID(service.ServiceID);

                    // update it with the given wcf service
                    entity = ServicesMapper.ToEF_Service(entity, service, authentication);

                    UpdateAssociatedPrograms(service, authentication); //adds new programs and removes those no longer listed

                    // save the service back to the database
                    serviceRepository.Update(entity);

					//now to deal with data in the associated clients and also set primary client                    
                    UpdateClients(service, authentication);
                }
                catch (Exception ex)
                {
                    // As in Insert, failures become messages on the result, and steps already done
                    // are not undone.
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }

            return result;
        }

        /// <summary>
        /// Brings the stored client rows in line with the contract. For example, stored {5 primary,
        /// 7, 9} with primary 5 and Clients {7, 8} adds 8, removes 9 and keeps 5. ToDictionary
        /// throws on a repeated ClientID, and Update's catch reports that.
        /// </summary>
        private void UpdateClients(Service service, Authentication authentication)
        {
            var repository = new DataRepository<HIFIS_Client_Services>(UnitOfWork);

            var clients = repository.Get(c => c.ServiceID == service.ServiceID).ToDictionary(c => c.ClientID);
            var serviceClients = service.Clients.ToDictionary(c => c.ClientID);

            //delete and recreate the new one
            HIFIS_Client_Services primaryClient = clients.Values.FirstOrDefault(c => c.PrimaryClientYN == "Y");
            // A missing primary row counts as ID 0. When the IDs differ, the old primary row is
            // removed and a new one is added instead of being edited.
            if((primaryClient == null ? 0 : primaryClient.ClientID) != service.PrimaryClientID)
            {
                if(primaryClient != null)
                    repository.Remove(primaryClient);
                repository.Add(ServicesMapper.ToEF_Client_Service(new HIFIS_Client_Services(), service.PrimaryClientID, service, authentication));
            }

            //add any that is not yet stored
            foreach (var client in serviceClients.Values)
            {
                // Clients that already have a row are skipped, whatever their primary flag.
                if(!clients.ContainsKey(client.ClientID))
                    repository.Add(ServicesMapper.ToEF_Client_Service(new HIFIS_Client_Services(), client.ClientID, service, authentication));
            }

            //delete any that is not in the list
            foreach (var client in clients.Values)
            {
                // The current primary client is kept even though it is not in Clients.
                if (!serviceClients.ContainsKey(client.ClientID) && client.ClientID != service.PrimaryClientID)
                    repository.Remove(client);
            }
            
            //add any members from the family
            if (service.ClientFamilyIDs != null && service.ClientFamilyIDs.Count > 0)
            {
                // Family rows are added after the delete loop, so this call does not remove them.
                // They are added on every call without checking the stored rows.
                foreach (int clientID in service.ClientFamilyIDs)
                    repository.Add(ServicesMapper.ToEF_Client_Service(new HIFIS_Client_Services(), clientID, service, authentication));
            }
        }

        /// <summary>
        /// Set difference on program IDs. For example, stored {1, 2} and new {2, 3} adds 3 and
        /// removes 1.
        /// </summary>
        private void UpdateAssociatedPrograms(Service service, Authentication authentication)
        {
            var repository = new DataRepository<HIFIS_Services_SP_Programs>(UnitOfWork);

            // The stored IDs are copied into a list before any change, so the adds above do not
            // feed the delete loop.
            var existingPrograms = repository.Get(p => p.ServiceID == service.ServiceID).Select(p => p.ProgramServiceProviderID).ToList();
            var newPrograms = service.AssociatedProgramIDs;

            //add any that is not yet stored
            foreach (var program in newPrograms)
            {
                if (!existingPrograms.Contains(program))
                    repository.Add(ServicesMapper.ToEF_SP_Programs(new HIFIS_Services_SP_Programs(), program, service, authentication));
            }

            //delete any that is not in the list
            foreach (var existingProgram in existingPrograms)
            {
                // The row is fetched again so it can be removed. First throws if no match is
                // found, and Update's catch then reports it.
                if (!newPrograms.Contains(existingProgram))
                    repository.Remove(repository.Get(p => p.ServiceID == service.ServiceID && p.ProgramServiceProviderID == existingProgram).First());
            }
        }

        #endregion
    }
}
