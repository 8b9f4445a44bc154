/*
 * Converts person identification records and their document attachments between the entity model
 * and the service contracts, in both directions. The list overloads loop over their input and hand
 * each element to a single-record overload, which copies the fields one by one and then passes
 * both objects to BaseTableMapper. When reading, attachments take one of two shapes: a display
 * shape without the file body, or a full shape that carries the bytes from the linked document.
 * When writing, attachments sent with an identification become new attachment rows, each wrapping
 * a document built by DocumentsMapper.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Classes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.Mappers
{
    class IdentificationMapper
    {
        /// <summary>
        /// Builds a fresh list and returns it, and the incoming value of pWCF is never read, so
        /// callers must use the return value. An empty pEF gives an empty list.
        /// </summary>
        public static List<Identification> ToWCF(List<HIFIS_PeopleIdentification> pEF, List<Identification> pWCF, Authentication authentication)
        {
            pWCF = new List<Identification>();
            foreach (HIFIS_PeopleIdentification pp in pEF)
            {
                Identification wcf;
                ToWCF(out wcf, pp, authentication);
                pWCF.Add(wcf);
            }
            return pWCF;
        }

        /// <summary>
        /// Copies the scalar fields, maps the attachments to their display shape and finishes with
        /// BaseTableMapper.ToWCF. HIFIS_PeopleIdentificationAttachments is turned into a list with
        /// ToList, so it must be non-null here.
        /// </summary>
        public static void ToWCF(out Identification pWCF, HIFIS_PeopleIdentification pEF, Authentication authentication)
        {
            pWCF = new Identification();
            pWCF.PersonID = pEF.PersonID;
            pWCF.Description = pEF.Description;
            pWCF.PeopleIdentificationID = pEF.PeopleIdentificationID;
            pWCF.DocumentNo = pEF.DocumentNo;
            pWCF.IdentificationTypeID = pEF.IdentificationTypeID;
            pWCF.ExpiryDate = pEF.ExpiryDate;
            pWCF.YearOfPhoto = pEF.YearOfPhoto;
            pWCF.AttachmentsDisplay = ToWCF(pEF.HIFIS_PeopleIdentificationAttachments.ToList());
            BaseTableMapper.ToWCF(pWCF, pEF);
        }

        public static List<IdentificationAttachmentDisplay> ToWCF(List<HIFIS_PeopleIdentificationAttachments> pEF)
        {
            List<IdentificationAttachmentDisplay> pWCF = new List<IdentificationAttachmentDisplay>();
            foreach (HIFIS_PeopleIdentificationAttachments att in pEF)
            {
                IdentificationAttachmentDisplay wcf;
                ToWCF(out wcf, att);
                pWCF.Add(wcf);
            }
            return pWCF;
        }


        /// <summary>
        /// Display shape: the name and MIME type are read from the linked HIFIS_Documents row,
        /// which must be loaded because it is dereferenced. The file body is not copied, unlike in
        /// the IdentificationAttachment overload.
        /// </summary>
        public static void ToWCF(out IdentificationAttachmentDisplay wcf, HIFIS_PeopleIdentificationAttachments pEF)
        {
            wcf = new IdentificationAttachmentDisplay();
            wcf.DocumentID = pEF.DocumentID;
            wcf.PeopleDocAttachmentID = pEF.PeopleDocAttachmentID;
            wcf.PeopleIdentificationID = pEF.PeopleIdentificationID;
            wcf.MIMEType = pEF.HIFIS_Documents.MIMEType;
            wcf.Name = pEF.HIFIS_Documents.Name;
            wcf.DefaultYN = pEF.DefaultYN;
            BaseTableMapper.ToWCF(wcf, pEF);
        }

        /// <summary>
        /// Builds a new entity from the contract. A null Attachments list leaves the attachment
        /// collection null. Otherwise every contract attachment becomes a new attachment row with
        /// DefaultYN forced to "N" and a document built by DocumentsMapper.ToEF.
        /// </summary>
        public static HIFIS_PeopleIdentification ToEF(Identification wcf, Authentication authentication)
        {
            HIFIS_PeopleIdentification identification = new HIFIS_PeopleIdentification
            {
                Description = wcf.Description,
                DocumentNo = wcf.DocumentNo,
                IdentificationTypeID = wcf.IdentificationTypeID,
                PeopleIdentificationID = wcf.PeopleIdentificationID,
                PersonID = wcf.PersonID,
                ExpiryDate = wcf.ExpiryDate,
                YearOfPhoto = wcf.YearOfPhoto,
                HIFIS_PeopleIdentificationAttachments = wcf.Attachments == null ? null :
                                                        wcf.Attachments.Select(a => new HIFIS_PeopleIdentificationAttachments
                                                        {
                                                            DefaultYN = "N",
                                                            HIFIS_Documents = DocumentsMapper.ToEF(a, authentication)
                                                        }).ToList()
            };
            BaseTableMapper.ToEF(identification, wcf, authentication);
            
            return identification;
        }

        /// <summary>
        /// Overwrites an existing entity in place. The key is copied only when the contract's
        /// PeopleIdentificationID is non-zero, so an entity holding 42 keeps 42 when the contract
        /// sends 0. The attachment collection is replaced outright with new rows built as in ToEF,
        /// or set to null when Attachments is null.
        /// </summary>
        internal static void ToEF(ref HIFIS_PeopleIdentification pEF, Identification pWCF, Authentication authentication)
        {
            if (pWCF.PeopleIdentificationID != 0){
                pEF.PeopleIdentificationID = pWCF.PeopleIdentificationID;
            }
            pEF.Description = pWCF.Description;
            pEF.PersonID = pWCF.PersonID;
            pEF.DocumentNo = pWCF.DocumentNo;
            pEF.IdentificationTypeID = pWCF.IdentificationTypeID;
            pEF.ExpiryDate = pWCF.ExpiryDate;
            pEF.YearOfPhoto = pWCF.YearOfPhoto;
            pEF.HIFIS_PeopleIdentificationAttachments = pWCF.Attachments == null ? null :
                                                        pWCF.Attachments.Select(a => new HIFIS_PeopleIdentificationAttachments
                                                        {
                                                            DefaultYN = "N",
                                                            HIFIS_Documents = DocumentsMapper.ToEF(a, authentication)
                                                        }).ToList();
            BaseTableMapper.ToEF(pEF, pWCF, authentication);
        }

        /// <summary>
        /// Builds a new document for one uploaded attachment. Its description is the
        /// msgClientDefaultPictureDescription label in the current user's culture from
        /// HIFISUserCache. Its type is the Identification document type, and DateUploaded is the
        /// local time of the machine running this code.
        /// </summary>
        public static void ToEF(ref HIFIS_PeopleIdentificationAttachments pEF, IdentificationAttachment pWCF, Authentication authentication)
        {
            HIFIS_Documents ef = new HIFIS_Documents()
            {
                Description = Helper.GetLabel("msgClientDefaultPictureDescription", HIFISUserCache.GetUserVitals(authentication).CurrentCulture),
                Body = new byte[pWCF.Body.Length],
                MIMEType = pWCF.MIMEType,
                Name = pWCF.Name,
                DocumentTypeID = (short)HIFIS.ENUMS.CommonClasses.DocumentTypes.Identification,
                PersonID = pWCF.PersonID,
                DateUploaded = DateTime.Now
            };
            ef.Body = pWCF.Body;
            // The keys and DefaultYN are taken from the contract as sent, whereas the
            // identification-level ToEF overloads force DefaultYN to "N".
            pEF.HIFIS_Documents = ef;
            pEF.PeopleDocAttachmentID = pWCF.PeopleDocAttachmentID;
            pEF.PeopleIdentificationID = pWCF.PeopleIdentificationID;
            pEF.DefaultYN = pWCF.DefaultYN;
            BaseTableMapper.ToEF(pEF, pWCF, authentication);
        }

        /// <summary>
        /// Full shape: the body bytes, name and MIME type are read from the linked document, which
        /// must be loaded.
        /// </summary>
        public static void ToWCF(out IdentificationAttachment pWCF, HIFIS_PeopleIdentificationAttachments pEF)
        {
            pWCF = new IdentificationAttachment();
            pWCF.Body = pEF.HIFIS_Documents.Body;
            pWCF.PeopleDocAttachmentID = pEF.PeopleDocAttachmentID;
            pWCF.PeopleIdentificationID = pEF.PeopleIdentificationID;
            pWCF.MIMEType = pEF.HIFIS_Documents.MIMEType;
            pWCF.Name = pEF.HIFIS_Documents.Name;
            pWCF.DefaultYN = pEF.DefaultYN;
            BaseTableMapper.ToWCF(pWCF, pEF);
        }
    }
}
