/*
 * Lists, inserts and deletes a person's digital contact records. It maps between service contracts
 * and entities with SharedMapper and commits each write through the shared unit of work. Insert
 * validates the contract first and reports the generated key, while delete works by key alone.
 * Both writes turn exceptions into messages on the returned result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Runtime.Caching;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal class DigitalContactsBusinessRules : BaseBusinessRules 
    {
        /// <summary>
        /// Protected repository bound to the constructor's unit of work; the list and insert
        /// methods use it.
        /// </summary>
        protected DataRepository<DATA.EntityDataModel.HIFIS_DigitalContacts> drContacts;

        public DigitalContactsBusinessRules(UnitOfWork UnitOfWork) : base(UnitOfWork)
        {
            drContacts = new DataRepository<DATA.EntityDataModel.HIFIS_DigitalContacts>(UnitOfWork);
        }

        public List<DigitalContact> GetPeopleDigitalContactsList(int personID, Authentication authentication)
        {
            var efContact = drContacts.Get(dc => dc.PersonID == personID).ToList();
            return efContact.Select(dc => SharedMapper.ToWCF(dc, authentication)).ToList();
        }

        public WCFValidationResult InsertDigitalContact(DigitalContact wcf, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                try
                {
                    var contact = SharedMapper.ToEF(wcf, authentication);
                    drContacts.Add(contact);
                    UnitOfWork.SaveChanges();
                    // The generated key is read after SaveChanges, which is when the database has
                    // assigned it.
                    result.ObjectID = contact.DigitalContactID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }

            return result;
        }

        public WCFValidationResult DeleteDigitalContact(int digitalContactID)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            // This local repository shadows the field but uses the same unit of work, so the
            // removal is still committed by the SaveChanges below.
            var drContacts = new DataRepository<DATA.EntityDataModel.HIFIS_DigitalContacts>(this.UnitOfWork);
            try
            {
                // Removal is by key, so this method does not fetch the entity first.
                drContacts.Remove(digitalContactID);
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }
            return result;
        }

    }
}
