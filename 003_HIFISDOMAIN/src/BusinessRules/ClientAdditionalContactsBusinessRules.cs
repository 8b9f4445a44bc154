/*
 * Reads and writes a person's digital contact records through one HIFIS_DigitalContacts
 * repository, mapping between data-contract objects and entities with SharedMapper or
 * ClientContactInfoMapper. Each write follows one pattern: validate the incoming object where one
 * is given, change the repository, call UnitOfWork.SaveChanges, and report the outcome in a
 * WCFValidationResult instead of throwing for the exceptions it catches. Reads are keyed by
 * person, so a client ID is first turned into its PersonID through the inherited GetClient. Delete
 * and Update find their record with GetEF before acting on it.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.DOMAIN.Classes;
using System.Data.Entity.Validation;
using System.Data.Entity.Infrastructure;
using HIFIS.ENUMS.CommonClasses;

namespace HIFIS.DOMAIN.BusinessRules
{
    class ClientAdditionalContactsBusinessRules : ClientBusinessRules
    {
        #region Data Repositories
        /// <summary>
        /// Built in the constructor on the unit of work that is also handed to the base class, so
        /// UnitOfWork.SaveChanges commits what is added, updated or removed through it.
        /// </summary>
        protected DataRepository<HIFIS_DigitalContacts> drContacts;

        #endregion //Data Repositories

        #region Construction
        public ClientAdditionalContactsBusinessRules(UnitOfWork UnitOfWork) : base(UnitOfWork) {
             drContacts = new DataRepository<HIFIS_DigitalContacts>(UnitOfWork);
        }
        #endregion //Construction

        #region Insert

        /// <summary>
        /// Insert the additional contact information using wcf
        /// </summary>
        /// <param name="wcf"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult InsertAdditionalContactInfo(DigitalContact wcf, Authentication authentication)
        {
            // Validation or a caught exception fills this result. On success only ObjectID is set,
            // to DigitalContactID, which is read after SaveChanges so any key the store assigns is
            // already on the entity.
            WCFValidationResult result = new WCFValidationResult(false);

            // check our wcf is valid
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                try
                {
                    // map contact information to entity framework
                    var ef = Mappers.SharedMapper.ToEF(wcf, authentication);

                    // insert
                    drContacts.Add(ef);
                    UnitOfWork.SaveChanges();

                    // set the object id
                    result.ObjectID = ef.DigitalContactID;
                }

                catch (Exception exp)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, exp);
                }
            }

            // pass back the result
            return result;
        }

        #endregion

        #region Insert

        /// <summary>
        /// Insert the client Additional Contact Information
        /// </summary>
        /// <param name="pClientAdditionalContactInfo"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult InsertEmergencyContactInfo(List<ClientContactInfoList> pClientAdditionalContactInfo, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            // One result is shared by every item, so each item's validation and error output goes
            // into the same object, and an empty list returns it as constructed. Each item is
            // saved on its own, so items handled before a failing one stay committed.
            foreach (ClientContactInfoList pContactInfo in pClientAdditionalContactInfo)
            {
                // check our wcf is valid
                if (DataObjectValidator.TryValidate(pContactInfo, ref result))
                {
                    try
                    {
                        HIFIS_DigitalContacts pDigitalContactInfo = new HIFIS_DigitalContacts();
                        // A nonzero DigitalContactID marks an existing record to update, and zero
                        // marks a new one to add. Both branches map onto a fresh entity with the
                        // same mapper and differ only in Update versus Add.
                        if(pContactInfo.DigitalContactID != 0)
                        {
                            // map to entity framework
                            pDigitalContactInfo = Mappers.ClientContactInfoMapper.ToEF(pDigitalContactInfo, pContactInfo, authentication);

                            // update
                            drContacts.Update(pDigitalContactInfo);
                            UnitOfWork.SaveChanges();
                        }
                        else
                        {
                            // map to entity framework
                            pDigitalContactInfo = Mappers.ClientContactInfoMapper.ToEF(pDigitalContactInfo, pContactInfo, authentication);

                            // insert
                            drContacts.Add(pDigitalContactInfo);
                            UnitOfWork.SaveChanges();
                        }
                        
                        
                    }
                    catch (DbUpdateConcurrencyException ex)
                    {
                        // A concurrency conflict on one item is recorded, and the loop goes on
                        // with the next item.
                        Helper.FormatConcurrencyConflictValidationResults(ref result, ex);
                    }
                    catch (Exception exp)
                    {
                        Helper.FormatErrorMessageValidationResults(ref result, exp);
                    }
                }
            }    

            // pass back the result
            return result;
        }

        #endregion

        #region Delete
        /// <summary>
        /// Delete the client's Additional Contact Info record using WCF
        /// </summary>
        /// <param name="pAdditonalContactInfoID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult Delete(int pAdditonalContactInfoID, Authentication authentication)
        {
            // create our result to pass back
            WCFValidationResult result = new WCFValidationResult(false);
            // Only DbUpdateConcurrencyException is caught, so any other exception from the lookup,
            // removal or save reaches the caller.
            try
            {
                // get our EF object
                HIFIS_DigitalContacts pAdditionalContactInfo = GetEF(pAdditonalContactInfoID);
               
                // delete the contact
                drContacts.Remove(pAdditionalContactInfo);
                UnitOfWork.SaveChanges();

                // set the result
                result.ValidationResultCode = ValidationResultCode.Success;
                // Success reports an empty ObjectID, while a conflict reports the requested ID.
                result.ObjectID = string.Empty;
            }
            catch (DbUpdateConcurrencyException ex)
            {
                // set the result
                result.ObjectID = pAdditonalContactInfoID;
                Helper.FormatConcurrencyConflictValidationResults(ref result, ex);
            }


            // pass back the result
            return result;
        }
        #endregion //Delete

        #region Update
        /// <summary>
        /// Update the client's Additional Contact Info record
        /// </summary>
        /// <param name="pAdditonalContactInfoID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult Update(int pAdditonalContactInfoID, Authentication authentication)
        {
            // create our result to pass back
            WCFValidationResult result = new WCFValidationResult(false);

            // The record is loaded and handed back to the repository as loaded, with no values
            // from the caller applied. As in Delete, only concurrency conflicts are caught.
            try
            {
                // get our EF object
                HIFIS_DigitalContacts pAdditionalContactInfo = GetEF(pAdditonalContactInfoID);

                // update our contact on the data repository
                drContacts.Update(pAdditionalContactInfo);

                // save our changes
                UnitOfWork.SaveChanges();

                // set the result
                result.ValidationResultCode = ValidationResultCode.Success;
                result.ObjectID = string.Empty;
            }
            catch (DbUpdateConcurrencyException ex)
            {
                // set the result
                result.ObjectID = pAdditonalContactInfoID;
                Helper.FormatConcurrencyConflictValidationResults(ref result, ex);
            }

            // pass back the result
            return result;
        }
        #endregion //Update

        internal List<DigitalContact> ClientAdditionalContactsList(int pClientID, string section, Authentication authentication)
        {
            var personid = 0;
            // The section value decides how pClientID is read. Exactly "people", compared
            // case-sensitively, makes it a person ID used as is, so 42 gives personid 42. Any
            // other value, including null, treats it as a client ID and uses that client's
            // PersonID.
            if (section == "people")
            {
                personid = pClientID;
            }
            else
            {
                // get the client
                HIFIS_Clients pClient = GetClient(pClientID);
                personid = pClient.PersonID;
            }
            // ToList runs the query before mapping, so the mapper works on entities already loaded
            // rather than inside the database query.
            List<DigitalContact> clientContactsList = drContacts.Get(c => c.PersonID == personid).ToList().
                   Select(c => Mappers.SharedMapper.ToWCF(c, authentication)).ToList();

            return clientContactsList;
        }

        /// <summary>
        /// Takes a person ID directly and maps with ClientContactInfoMapper, returning the contacts
        /// together with the person's display name.
        /// </summary>
        internal ClientAdditionalContactInfo ClientAdditionalEmergencyContactsList(int personID, Authentication authentication)
        {
            // get the person
            HIFIS_People pPerson = GetPerson(personID);

            ClientAdditionalContactInfo clientAdditionalContactInfo = new ClientAdditionalContactInfo();
            clientAdditionalContactInfo.ClientAdditionalContactInfoList = new List<ClientContactInfoList>();

            // get the clients additional contact info
            List<HIFIS_DigitalContacts> pClientAdditionalContactsList = drContacts.Get(f => f.PersonID == personID).ToList();
            foreach (HIFIS_DigitalContacts contacts in pClientAdditionalContactsList)
            {
                ClientContactInfoList pClientAdditionalContactInfoInfo;
                pClientAdditionalContactInfoInfo = Mappers.ClientContactInfoMapper.ToWCF(contacts, authentication);

                clientAdditionalContactInfo.ClientAdditionalContactInfoList.Add(pClientAdditionalContactInfoInfo);
            }

            // The display name is the last name, then a comma and a space, then the first name, so
            // LastName "A" and FirstName "B" give "A, B".
            clientAdditionalContactInfo.PersonFullName = pPerson.LastName + ", "
                + pPerson.FirstName;

            return clientAdditionalContactInfo;
        }

        /// <summary>
        /// FirstOrDefault yields null when no record has the ID, and Delete and Update pass that
        /// value straight to the repository.
        /// </summary>
        private HIFIS_DigitalContacts GetEF(int pAdditonalContactInfoID)
        {
            // Returns nothing when not being found
            return drContacts.Get(f => f.DigitalContactID.Equals(pAdditonalContactInfoID)).FirstOrDefault();
        }
    }
}
