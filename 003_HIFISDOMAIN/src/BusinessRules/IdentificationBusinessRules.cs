/*
 * Reads, saves and deletes identification records for the person behind a client, converting
 * between Entity Framework rows and WCF data-contract objects through IdentificationMapper. The
 * four repositories are built on the same unit of work, so the write methods stage their changes
 * through them and then commit once with UnitOfWork.SaveChanges. Each write method starts from
 * WCFValidationResult(false) and marks it Success only after the save returns. Concurrency
 * conflicts, and in InsertOrUpdate any exception, are turned into messages on that result instead
 * of being thrown.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal class IdentificationBusinessRules : ClientBusinessRules
    {
        /// <summary>
        /// All four repositories receive the one unit of work passed to the constructor, so rows
        /// staged through any of them are committed together by a single SaveChanges call.
        /// </summary>
        protected DataRepository<HIFIS_PeopleIdentificationAttachments> drAttachments;
        protected DataRepository<HIFIS_PeopleIdentification> drIdentifications;
        protected DataRepository<HIFIS_IdentificationTypes> drDocCategories;
        protected DataRepository<HIFIS_Documents> drFiles;

        public IdentificationBusinessRules(UnitOfWork UnitOfWork)
            : base(UnitOfWork)
        {
            drAttachments = new DataRepository<HIFIS_PeopleIdentificationAttachments>(UnitOfWork);
            drIdentifications = new DataRepository<HIFIS_PeopleIdentification>(UnitOfWork);
            drDocCategories = new DataRepository<HIFIS_IdentificationTypes>(UnitOfWork);
            drFiles = new DataRepository<HIFIS_Documents>(UnitOfWork);
        }

        /// <summary>
        /// Reaches identifications through the client's person navigation. If GetClient finds no
        /// client, the list still carries the requested ClientID and Identifications keeps its
        /// default value.
        /// </summary>
        internal IdentificationList GetList(int clientID, Authentication authentication)
        {
            IdentificationList identificationList = new IdentificationList();
            HIFIS_Clients client = GetClient(clientID);

            if (client != null)
            {
                var identifications = client.HIFIS_People.HIFIS_PeopleIdentification.ToList();
                if (identifications != null)
                {
                    identificationList.Identifications = IdentificationMapper.ToWCF(identifications, new List<Identification>(), authentication);
                }
            }
            identificationList.ClientID = clientID;
            return identificationList;
        }

        internal Identification Get(int documentID, Authentication authentication)
        {
            // Single throws when no row, or more than one row, matches documentID, so a missing
            // record surfaces as an exception rather than a null.
            var ef = drIdentifications.Get(f => f.PeopleIdentificationID.Equals(documentID)).Single();
            IdentificationMapper.ToWCF(out Identification identification, ef, authentication);
            return identification;
        }

        /// <summary>
        /// TryValidate fills the ref result with validation messages, and the result stays
        /// unsuccessful when the list fails validation.
        /// </summary>
        internal WCFValidationResult UpdateList(IdentificationList wcf, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);

            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
            {
                try
                {
                }
                catch (DbUpdateConcurrencyException e_db)
                {
                    Helper.FormatConcurrencyConflictValidationResults(ref validationResult, e_db);
                }
                catch (Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, e);
                }
            }

            return validationResult;
        }

        internal WCFValidationResult Update(Identification wcf, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);

            // The ID is captured before validation. PersonID is overwritten from the client, so
            // the record is tied to that client's person whatever value the caller sent.
            int PeopleIdentificationID = wcf.PeopleIdentificationID;
            var client = GetClient(wcf.ClientID);
            wcf.PersonID = client.PersonID;
            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
            {
                try
                {
                    var ef = new HIFIS_PeopleIdentification();

                    // A nonzero ID means edit: for example, ID 42 loads the existing row with
                    // GetByID(42), maps the incoming fields onto it and marks it updated. An ID of
                    // 0 maps onto a fresh entity and adds it as a new row.
                    if (wcf.PeopleIdentificationID != 0)
                    {
                        ef = drIdentifications.GetByID(PeopleIdentificationID);
                        IdentificationMapper.ToEF(ref ef, wcf, authentication);
                        drIdentifications.Update(ef);
                    }
                    else
                    {
                        IdentificationMapper.ToEF(ref ef, wcf, authentication);
                        drIdentifications.Add(ef);
                    }

                    // After SaveChanges a newly added row holds its database-generated key, so
                    // ObjectID reports the new ID for inserts and the unchanged ID for edits.
                    UnitOfWork.SaveChanges();

                    validationResult.ValidationResultCode = ValidationResultCode.Success;
                    validationResult.ObjectID = ef.PeopleIdentificationID;
                }
                catch (DbUpdateConcurrencyException e_db)
                {
                    Helper.FormatConcurrencyConflictValidationResults(ref validationResult, e_db);
                }
            }

            return validationResult;
        }

        internal WCFValidationResult Remove(int documentID, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);
            HIFIS_PeopleIdentification ef;

            try
            {
                ef = drIdentifications.Get(f => f.PeopleIdentificationID.Equals(documentID)).FirstOrDefault();

                if (ef != null)
                {
                    // ToList copies the attachment collection first, because removing attachments
                    // while enumerating the live navigation collection would change it during the
                    // loop. Each attachment's document row is removed along with its link row.
                    foreach (var attachment in ef.HIFIS_PeopleIdentificationAttachments.ToList())
                    {
                        drFiles.Remove(attachment.HIFIS_Documents);
                        drAttachments.Remove(attachment);
                    }
                }

                drIdentifications.Remove(ef);
                // The attachment rows, their document rows and the identification are deleted in
                // this one save.
                UnitOfWork.SaveChanges();

                validationResult.ValidationResultCode = ValidationResultCode.Success;
                validationResult.ObjectID = documentID;
            }
            catch (DbUpdateConcurrencyException e_db)
            {
                // ObjectID is also set on a conflict, so the caller can tell which record failed.
                validationResult.ObjectID = documentID;
                Helper.FormatConcurrencyConflictValidationResults(ref validationResult, e_db);
            }


            return validationResult;
        }
        internal WCFValidationResult RemoveAttachment(int clientDocumentAttachmentID, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);
            HIFIS_PeopleIdentificationAttachments ef;

            try
            {
                // Unlike Remove, only the attachment link row is deleted here; the document row it
                // refers to is not removed.
                ef = drAttachments.Get(f => f.PeopleDocAttachmentID == clientDocumentAttachmentID).FirstOrDefault();

                drAttachments.Remove(ef);
                UnitOfWork.SaveChanges();

                validationResult.ValidationResultCode = ValidationResultCode.Success;
                validationResult.ObjectID = clientDocumentAttachmentID;
            }
            catch (DbUpdateConcurrencyException e_db)
            {
                validationResult.ObjectID = clientDocumentAttachmentID;
                Helper.FormatConcurrencyConflictValidationResults(ref validationResult, e_db);
            }

            return validationResult;
        }

        /// <summary>
        /// Unlike Update, the mapper builds a new entity straight from the contract, and PersonID
        /// is left as the caller supplied it. A zero ID adds the record. Otherwise every mapped
        /// attachment is added as a new row and the identification is marked modified.
        /// </summary>
        public WCFValidationResult InsertOrUpdate(Identification identification, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);

            if (DataObjectValidator.TryValidate(identification, ref validationResult))
            {
                var ef = IdentificationMapper.ToEF(identification, authentication);

                try
                {
                    if (ef.PeopleIdentificationID == 0)
                    {
                        drIdentifications.Add(ef);

                    }
                    else
                    {
                        if (ef.HIFIS_PeopleIdentificationAttachments != null)
                        {
                            foreach (var attachment in ef.HIFIS_PeopleIdentificationAttachments)
                            {
                                drAttachments.Add(attachment);
                            }
                        }

                        drIdentifications.Update(ef);

                    }
                    UnitOfWork.SaveChanges();

                    validationResult.ValidationResultCode = ValidationResultCode.Success;
                    validationResult.ObjectID = ef.PeopleIdentificationID;
                }
                catch (Exception e)
                {
                    // Any failure during mapping-based saving, including concurrency conflicts, is
                    // reported as an error message on the result, not as a conflict.
                    Helper.FormatErrorMessageValidationResults(ref validationResult, e);
                }
            }
            return validationResult;
        }
    }
}
