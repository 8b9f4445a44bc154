/*
 * Serves digital-contact requests by delegating to DigitalContactsBusinessRules, which works with
 * person IDs. The client-based lookup first loads the client row through a DataRepository on the
 * same UnitOfWork, takes its PersonID, and then reuses the person-based lookup. As a result, both
 * paths return the same list for the same person.
 */
using System;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using HIFIS.DOMAIN.BusinessRules;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.EntityDataModel;

namespace HIFIS.DOMAIN.BusinessServices
{
    public class DigitalContactsService : BaseService, IDigitalContactsService
    {
        /// <summary>
        /// A new rules object is created on each access of this property.
        /// </summary>
        private DigitalContactsBusinessRules br
        {
            get
            {
                return new DigitalContactsBusinessRules(UnitOfWork);
            }
        }

        public List<DigitalContact> GetClientDigitalContactsList(int clientID, Authentication authentication)
        {
            // Digital Contacts are associated with PeopleIDs, so get PeopleID for clients's person:
            var clientRepo = new DataRepository<HIFIS_Clients>(UnitOfWork);
            // Only PersonID is read from the client row; the contacts lookup below uses nothing
            // else from it.
            int clientsPersonID = clientRepo.GetByID(clientID).PersonID;

            return GetPeopleDigitalContactsList(clientsPersonID, authentication);
        }


        public List<DigitalContact> GetPeopleDigitalContactsList(int peopleID, Authentication authentication)
        {
            return br.GetPeopleDigitalContactsList(peopleID, authentication);
        }

        public DigitalContact SelectDigitalContact(int digitalContactID, Authentication authentication)
        {
            throw new NotImplementedException();
        }

        public WCFValidationResult InsertDigitalContact(DigitalContact wcf, Authentication authentication)
        {
            return br.InsertDigitalContact(wcf, authentication);
        }

        public WCFValidationResult UpdateDigitalContact(DigitalContact wcf, Authentication authentication)
        {
            throw new NotImplementedException();
        }

        public WCFValidationResult DeleteDigitalContact(int digitalContactID, Authentication authentication)
        {
            return this.br.DeleteDigitalContact(digitalContactID);
        }
    }
}
