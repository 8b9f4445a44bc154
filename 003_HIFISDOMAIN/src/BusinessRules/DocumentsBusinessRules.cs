/*
 * Reads and writes a person's documents and identification pictures through four repositories that
 * share one UnitOfWork with the base class. Read methods turn a client ID into a PersonID, filter
 * HIFIS_Documents by type, person or reference, and map each row with DocumentsMapper. Write
 * methods stage changes on the repositories and commit them with a single UnitOfWork.SaveChanges
 * call. Insert, Update and Remove turn failures into a WCFValidationResult, and UpdateBarcode
 * returns false instead. InsertIdentification keeps profile pictures as identification records of
 * type 18 and marks one of their attachments as the default.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.IMAGE;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Zen.Barcode;

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// This class should only be accessed from within the DOMAIN project.
    /// It contains all the logic to transform the datacontracts to useable datanbase objects.  
    /// This is where the logic for calling the database to insert, update or remove is also stored.
    /// </summary>
    internal class DocumentsBusinessRules : ClientBusinessRules
    {
        private DataRepository<HIFIS_PeopleIdentification> drIdentifications;
        private DataRepository<HIFIS_PeopleIdentificationAttachments> drIdentificationAttachments;
        private DataRepository<HIFIS_Documents> drDocuments;
        private DataRepository<HIFIS_DocumentVersions> drDocumentVersions;

        /// <summary>
        /// Every repository is built on the same UnitOfWork, so one SaveChanges commits all changes
        /// staged on any of them, including those made through the base class.
        /// </summary>
        public DocumentsBusinessRules(UnitOfWork UnitOfWork) : base(UnitOfWork)
        {
            this.drIdentifications = new DataRepository<HIFIS_PeopleIdentification>(UnitOfWork);
            this.drIdentificationAttachments = new DataRepository<HIFIS_PeopleIdentificationAttachments>(UnitOfWork);
            this.drDocuments = new DataRepository<HIFIS_Documents>(UnitOfWork);
            this.drDocumentVersions = new DataRepository<HIFIS_DocumentVersions>(UnitOfWork);
        }        

        internal List<Document> GetList(int clientID, Authentication authentication)
        {
            // Documents are keyed by PersonID, not by client ID, so the client row is loaded first
            // to get its PersonID.
            int PersonID = new DataRepository<HIFIS_Clients>(UnitOfWork).GetByID(clientID).PersonID;

            //all documents except those that are internal (personal pic and barcode)
            return drDocuments.Get(d => d.PersonID == PersonID && d.DocumentTypeID != 11 /* clientpic */ 
            && d.DocumentTypeID != 3 /* barcode */ && d.DocumentTypeID != 16 /*Old Client Picture*/).ToList().Select(r => DocumentsMapper.ToWCF(r, authentication, false)).ToList<Document>();
        }

        internal List<DocumentsDisplay> GetListOfDocumentsForType(short documentTypeID, Authentication authentication)
        {
            // The rows are loaded with ToList before they are mapped, so DocumentsMapper runs over
            // entities already in memory.
            return drDocuments.Get(d => d.DocumentTypeID == documentTypeID ).ToList().Select(r => DocumentsMapper.ToWCFDisplay(r, authentication)).ToList();
        }

        internal List<DocumentsDisplay> GetListOfDocumentsForTypeAndID(short documentTypeID, int clientID, Authentication authentication)
        {
            int PersonID = new DataRepository<HIFIS_Clients>(UnitOfWork).GetByID(clientID).PersonID;

            return drDocuments.Get(d => d.DocumentTypeID == documentTypeID && d.PersonID == PersonID).ToList().Select(r => DocumentsMapper.ToWCFDisplay(r, authentication)).ToList();
        }
        /// <summary>
        /// All three filters must match: document type, the client's person and the reference ID.
        /// </summary>
        internal List<DocumentsDisplay> GetListOfDocumentsForTypeIDAndReferenceID(short documentTypeID,int clientID,int referneceID, Authentication authentication)
        {
            int PersonID = new DataRepository<HIFIS_Clients>(UnitOfWork).GetByID(clientID).PersonID;

            return drDocuments.Get(d => d.DocumentTypeID == documentTypeID && d.PersonID == PersonID && d.ReferenceID == referneceID).ToList().Select(r => DocumentsMapper.ToWCFDisplay(r, authentication)).ToList();
        }

        internal Dictionary<string, List<DocumentsDisplay>> GetListOfDocumentVersions(short documentTypeID, Authentication authentication)
        {
            // Rows are grouped by Name, so documents of this type that share a name become one
            // entry holding all their versions. For example, three rows named "Lease" give one key
            // "Lease" with a list of three items.
            var dict = drDocuments.Get(d => d.DocumentTypeID == documentTypeID).GroupBy(d => d.Name).ToDictionary(r => r.Key, r => r.Select(b => DocumentsMapper.ToWCFVersion(b, authentication)).ToList());
                
            return dict;
        }

        internal Document Get(int documentID, Authentication authentication)
        {
            // The same mapper flag as GetList is used, so a single document maps the same way it
            // does in a list.
            return DocumentsMapper.ToWCF(drDocuments.GetByID(documentID), authentication, false);
        }

        internal HIFIS.CONTRACTS.WCFContracts.DataContracts.File Download(int documentID, Authentication authentication)
        {
            // Only the stored entity is used to build the file, through DocumentsMapper.ToFile.
            return DocumentsMapper.ToFile(drDocuments.GetByID(documentID));
        }

        internal WCFValidationResult Insert(Document wcf, Authentication authentication)
        {
            // The result is filled in only by validation, by the catch block, or with ObjectID
            // after a successful save.
            WCFValidationResult validationResult = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
            {
                HIFIS_Documents ef = DocumentsMapper.ToEF(wcf, authentication);

                // Client documents are tied to the client's person. ClientID.Value throws if
                // IsClient is set and ClientID is null.
                if (wcf.IsClient)
                    ef.PersonID = this.GetClient(wcf.ClientID.Value).PersonID;

                try
                {
                    // A missing body is replaced by a single byte of value 32, so the saved row
                    // always has a body of at least one byte.
                    if (ef.Body == null)
                    {
                        ef.Body = new byte[] { 32 };
                    }
                    drDocuments.Add(ef);
                    UnitOfWork.SaveChanges();
                    // ObjectID is read after SaveChanges, so it carries the key given to the new
                    // row when it was saved.
                    validationResult.ObjectID = ef.DocumentID;
                }
                catch (Exception ex)
                {
                    // Save errors are written into the validation result and are not thrown to the
                    // caller.
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }
            return validationResult;
        }

        internal bool UpdateBarcode(int PersonID, string  FileNumber, Authentication authentication)
        {
            // Draws the file number as a Code128 barcode with a bar height of 30 and a scale of 1.
            Image barCodeimage = BarcodeDrawFactory.GetSymbology(BarcodeSymbology.Code128).Draw(FileNumber, 30, 1);

            // Each person has one type 13 document that is reused. If several exist, the first one
            // returned is overwritten.
            HIFIS_Documents ef = drDocuments.Get(d=>d.PersonID == PersonID && d.DocumentTypeID == 13).FirstOrDefault();
             
            if (ef == null)
            {
                // CreatedDate is set only when the row is new, so an existing barcode keeps its
                // original creation date.
                ef = new HIFIS_Documents();
                ef.CreatedDate = DateTime.Now;
                drDocuments.Add(ef);
            }
            else
            {
                drDocuments.Update(ef);
            }
            using (MemoryStream memoryStream = new MemoryStream())
            {
                // The image is saved as JPEG, which matches the "image/jpeg" MIME type set below.
                barCodeimage.Save(memoryStream, ImageFormat.Jpeg);
                ef.Body = memoryStream.ToArray();
            }
            // These fields are written on every call, so an existing row is reset to the same
            // barcode metadata each time.
            ef.ConfidentialYN = "N";
            ef.Description = "File Number Barcode Image (Code128)";
            ef.DocumentTypeID = 13;
            ef.MIMEType = "image/jpeg";
            ef.Name = "Barcode";
            ef.PersonID = PersonID;
            ef.DateUploaded = DateTime.Now;
            ef.LastUpdatedDate = DateTime.Now;
            try
            {
                UnitOfWork.SaveChanges();
                return true;
            }
            catch (Exception)
            {
                // Save errors are discarded, and the caller gets only false.
                return false;
            }
        }

        internal WCFValidationResult Update(Document wcf, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
            {
                // This lookup runs before the try block, so an error here is thrown to the caller
                // and is not put into the validation result.
                HIFIS_Documents ef = drDocuments.GetByID(wcf.DocumentID);

                try
                {
                    // The mapper copies the incoming values onto the loaded entity, and the entity
                    // is then marked as updated.
                    ef = DocumentsMapper.ToEF(ef, wcf, authentication);
                    drDocuments.Update(ef);
                    UnitOfWork.SaveChanges();
                    validationResult.ObjectID = ef.DocumentID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }

            return validationResult;
        }

        internal WCFValidationResult Remove(int documentID, Authentication authentication)
        {
            // The entity is loaded before the try block, so a failed lookup is thrown to the
            // caller and is not reported in the result.
            HIFIS_Documents ef = drDocuments.GetByID(documentID);
            WCFValidationResult validationResult = new WCFValidationResult(false);
            try
            {
                drDocuments.Remove(ef);
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
            }
            return validationResult;
        }


        //Document Identification Processes
        internal WCFValidationResult InsertIdentification(IdentificationAttachment wcf, Authentication authentication)
        {
            int PersonID;

            // A PersonID of 0 means none was supplied. It is then taken from the client and
            // written back into wcf, so the later mapping sees the resolved value.
            if (wcf.PersonID == 0)
            {
                PersonID = this.GetClient(wcf.ClientID).PersonID;
                wcf.PersonID = PersonID;
            }
            else
            {
                PersonID = wcf.PersonID;
            }

            // Identification type 18, held in personalPicDefault, marks the person's profile
            // picture record.
            byte personalPicDefault = 18;
            int PeopleIdentificationID = wcf.PeopleIdentificationID;

            WCFValidationResult validationResult = new WCFValidationResult(false);

            HIFIS_PeopleIdentification ef = null;
            HIFIS_PeopleIdentificationAttachments attachment = null;
            HIFIS_PeopleIdentification identification = null;
            // With no PeopleIdentificationID, the request goes down the picture path.
            bool insert = wcf.PeopleIdentificationID == 0;

            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
            {
                if (!insert)
                {
                    // When an ID is given, the request still takes the picture path if that
                    // identification has type 18. For example, ID 42 with type 18 sets insert to
                    // true, while ID 42 with any other type finds nothing, so insert stays false
                    // and a plain attachment is added.
                    ef = drIdentifications.Get(d => d.PeopleIdentificationID == PeopleIdentificationID && d.IdentificationTypeID == personalPicDefault).FirstOrDefault();
                    insert = ef != null && ef.IdentificationTypeID == personalPicDefault;
                }
                try
                {
                    if (insert)
                    {
                        // Looks for the person's existing picture record, so new pictures are
                        // added to that record instead of creating another.
                        identification = drIdentifications.Get(d => d.PersonID == PersonID && d.IdentificationTypeID == personalPicDefault).FirstOrDefault();

                        if (identification == null)
                        {
                            // The first picture for a person creates the type 18 record, labelled
                            // with the current year. Its attachment is added through the
                            // navigation collection, so both rows are saved together.
                            identification = new HIFIS_PeopleIdentification();
                            identification.PersonID = PersonID;
                            identification.Description = HIFIS.ENUMS.Labels.Labels.msgClientDefaultPictureDescription;
                            identification.DocumentNo = HIFIS.ENUMS.Labels.Labels.DocumentNumber;
                            identification.LastUpdatedBy = HIFISUserCache.GetUserVitals(authentication).UserID;
                            identification.Name = wcf.Name;
                            identification.YearOfPhoto = DateTime.Today.Year;
                            identification.IdentificationTypeID = personalPicDefault;
                            attachment = GetDefaultPictureAttachment(wcf, authentication);
                            identification.HIFIS_PeopleIdentificationAttachments.Add(attachment);

                            drIdentifications.Add(identification);
                        }
                        else
                        {
                            // Every earlier attachment is set to DefaultYN "N", which leaves the
                            // new attachment as the only default.
                            foreach (HIFIS_PeopleIdentificationAttachments item in identification.HIFIS_PeopleIdentificationAttachments)
                            {
                                item.DefaultYN = "N";
                                item.LastUpdatedBy = HIFISUserCache.GetUserVitals(authentication).UserID;
                                drIdentificationAttachments.Update(item);
                            }
                            // create thumbnail for profile picture
                            Thumbnail newThumb = new Thumbnail();
                            // The incoming body is replaced by a version resized with 256 before
                            // it is mapped into the attachment.
                            wcf.Body = newThumb.ResizeImage(wcf.Body, 256);

                            attachment = GetDefaultPictureAttachment(wcf, authentication);
                            // Links the new attachment to the existing picture record by its ID.
                            attachment.PeopleIdentificationID = identification.PeopleIdentificationID;

                            drIdentificationAttachments.Add(attachment);
                        }
                    }
                    else
                    {
                        // Attachments that are not pictures are mapped as sent and added to the
                        // identification named in wcf.
                        attachment = new HIFIS_PeopleIdentificationAttachments();
                        IdentificationMapper.ToEF(ref attachment, wcf, authentication);

                        drIdentificationAttachments.Add(attachment);
                    }
                    // One SaveChanges commits the new or updated record, the cleared default flags
                    // and the new attachment together.
                    UnitOfWork.SaveChanges();

                    validationResult.ValidationResultCode = ValidationResultCode.Success;
                    // For a newly created record, the attachment's PeopleIdentificationID is read
                    // after the save so it carries the new record's key.
                    validationResult.ObjectID = attachment.PeopleIdentificationID;
                }
                catch (Exception ex)
                {
                    // Exception types are compared exactly, so subclasses of these exceptions do
                    // not match either branch.
                    if (ex.GetType() == typeof(DBConcurrencyException))
                    {
                        Helper.FormatConcurrencyConflictValidationResults(ref validationResult, ex);
                    }
                    else if (ex.GetType() == typeof(FaultException))
                    {
                        // The fault is rebuilt with only the original message as its reason.
                        FaultException exception = new FaultException(new FaultReason(ex.Message));

                        throw exception;
                    }
                    throw ex;
                }
            }

            return validationResult;
        }

        private HIFIS_PeopleIdentificationAttachments GetDefaultPictureAttachment(IdentificationAttachment wcf, Authentication authentication)
        {
            // This sets DefaultYN on the caller's wcf object itself, so the change stays visible
            // after the call, and then maps the object.
            wcf.DefaultYN = "Y";
            HIFIS_PeopleIdentificationAttachments ef = new HIFIS_PeopleIdentificationAttachments();
            IdentificationMapper.ToEF(ref ef, wcf, authentication);
            return ef;
        }

        internal IdentificationAttachment DownloadClientIdentificationAttachment(int ID, Authentication authentication)
        {
            // The lookup is by attachment ID, not by identification ID, and the mapper fills wcf
            // through its out parameter.
            var res = drIdentificationAttachments.GetByID(ID);
            IdentificationAttachment wcf;
            IdentificationMapper.ToWCF(out wcf, res);
            return wcf;
        }

    }//End of class
}
