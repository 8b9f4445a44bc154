/*
 * Translates document rows between the entity model and several contract shapes. These are a full
 * Document, optionally carrying its file bytes; a lighter DocumentsDisplay for listings; and a
 * bare File. Mapping also goes back to a new or an already loaded entity for saving. Reads derive
 * Deleteable from the row's version links and turn the "Y" confidentiality string into a boolean,
 * and writes reverse that. The list overload and ToWCFVersion build on the single-item readers.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using HIFIS.DATA.EntityDataModel;
using doc = HIFIS.CONTRACTS.WCFContracts.DataContracts.Document;
using File = HIFIS.CONTRACTS.WCFContracts.DataContracts.File;

namespace HIFIS.DOMAIN.Mappers
{
    class DocumentsMapper
    {

        /// <summary>
        /// Maps each row in order with mapDocumentBody false, so list results carry the file size
        /// but no bytes.
        /// </summary>
        public static List<doc> ToWCF(List<HIFIS_Documents> pEF, CONTRACTS.WCFContracts.DataContracts.Authentication authentication) => pEF.Select(ef => ToWCF(ef, authentication, false)).ToList();


        /// <summary>
        /// Size always comes from Body.Length, but the bytes themselves are copied only when
        /// mapDocumentBody is true. A null name becomes empty on the document but stays as stored
        /// on the file content.
        /// </summary>
        public static doc ToWCF(HIFIS_Documents pEF, CONTRACTS.WCFContracts.DataContracts.Authentication authentication, bool mapDocumentBody = false)
        {
            doc wcf = new doc()
            {
                PersonID = pEF.PersonID,
                DocumentID = pEF.DocumentID,
                DocumentTypeID = pEF.DocumentTypeID,
                Name = pEF.Name ?? string.Empty,
                Description = pEF.Description,
                DocumentContent = new File()
                {
                    MimeType = pEF.MIMEType,
                    Name = pEF.Name,
                    Size = pEF.Body.Length
                },
                DateUploaded = pEF.DateUploaded
            };
            // The document is not deleteable when any of its HIFIS_DocumentVersions entries names
            // it as the current document.
            if (pEF.HIFIS_DocumentVersions.Any(dv => dv.CurrentDocumentID == pEF.DocumentID))
                wcf.Deleteable = false;
            else
                wcf.Deleteable = true;

            // Only an exact uppercase "Y" counts as confidential.
            if (pEF.ConfidentialYN == "Y")
                wcf.ConfidentialYN = true;
            else
                wcf.ConfidentialYN = false;

            if (mapDocumentBody)
                wcf.DocumentContent.ByteArray = pEF.Body;

            BaseTableMapper.ToWCF(wcf, pEF);
            return wcf;


        }

        /// <summary>
        /// Starts from the display mapping, then takes the version number from the first
        /// HIFIS_DocumentVersions1 entry whose DocumentID matches this document.
        /// </summary>
        public static CONTRACTS.WCFContracts.DataContracts.DocumentsDisplay ToWCFVersion(HIFIS_Documents pEF, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            CONTRACTS.WCFContracts.DataContracts.DocumentsDisplay wcf = ToWCFDisplay(pEF, authentication);
            wcf.VersionNumber = pEF.HIFIS_DocumentVersions1.FirstOrDefault(dv => dv.DocumentID == pEF.DocumentID).VersionNumber;
            return wcf;
        }

        public static CONTRACTS.WCFContracts.DataContracts.DocumentsDisplay ToWCFDisplay(HIFIS_Documents pEF, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            CONTRACTS.WCFContracts.DataContracts.DocumentsDisplay wcf = new CONTRACTS.WCFContracts.DataContracts.DocumentsDisplay()
            {
                DateUploaded = pEF.DateUploaded,
                LastUpdatedDate = pEF.LastUpdatedDate,
                CreatedDate = pEF.CreatedDate,
                Description = pEF.Description,
                DocumentID = pEF.DocumentID,
                DocumentTypeID = pEF.DocumentTypeID,
                Name = pEF.Name,
                ConfidentialYN = pEF.ConfidentialYN == "Y"
            };
            // Unlike ToWCF, any version link at all makes the entry non-deleteable, whatever its
            // CurrentDocumentID.
            if (pEF.HIFIS_DocumentVersions.Count() > 0)
                wcf.Deleteable = false;
            else
                wcf.Deleteable = true;
            return wcf;
        }

        /// <summary>
        /// Builds a new entity for insertion. DateUploaded is stamped with the local server time
        /// rather than taken from the contract.
        /// </summary>
        public static HIFIS_Documents ToEF(doc pWCF, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            HIFIS_Documents ef = new HIFIS_Documents();
            // A PersonID of 0 is stored as null.
            if (pWCF.PersonID == 0)
                ef.PersonID = null;
            else
                ef.PersonID = pWCF.PersonID;
            ef.DocumentID = pWCF.DocumentID;
            ef.DocumentTypeID = pWCF.DocumentTypeID;
            ef.Description = pWCF.Description;
            ef.DateUploaded = System.DateTime.Now;
            ef.ReferenceID = pWCF.ReferneceID;
            if (pWCF.DocumentContent != null)
            {
                ef.MIMEType = pWCF.DocumentContent.MimeType;
                // The first guess at the name prefers the contract's Name and falls back to the
                // content's file name.
                ef.Name = pWCF.Name??pWCF.DocumentContent.Name;
                ef.Body = pWCF.DocumentContent.ByteArray;
            }
            if(pWCF.Name != null)
            {
                // A supplied Name loses any directory part. It then gains the extension of
                // DocumentContent.Name if it does not already end with it. For example, Name
                // "report" with content "scan.pdf" gives "report.pdf", while "report.pdf" stays
                // unchanged.
                ef.Name = Path.GetFileName(pWCF.Name);
                if(ef.Name is null)
                {
                    if(pWCF.DocumentContent != null)
                    {
                        if(pWCF.DocumentContent.Name != null)
                        {
                            ef.Name = pWCF.DocumentContent.Name;
                        }
                    }
                }
                else if(pWCF.DocumentContent != null && pWCF.DocumentContent.Name != null)
                {
                    if(!ef.Name.EndsWith(Path.GetExtension(pWCF.DocumentContent.Name)))
                    {
                        ef.Name += Path.GetExtension(pWCF.DocumentContent.Name);
                    }
                    
                }
            }
            // The stored name is never null; with no name from either source it becomes an empty
            // string.
            if(ef.Name is null)
            {
                ef.Name = string.Empty;
            }
            if (pWCF.ConfidentialYN)
                ef.ConfidentialYN = "Y";
            else
                ef.ConfidentialYN = "N";
            BaseTableMapper.ToEF(ef, pWCF, authentication);

            return ef;
        }

        /// <summary>
        /// Updates an entity that is already loaded, changing only its description, confidentiality
        /// and name; body, type and person stay as they are. When Name is null, the name is taken
        /// from DocumentContent.
        /// </summary>
        public static HIFIS_Documents ToEF(HIFIS_Documents ef,doc pWCF, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
           
            ef.Description = pWCF.Description;
            ef.ConfidentialYN = pWCF.ConfidentialYN ? "Y" : "N";
            if (pWCF.Name != null)
                ef.Name = pWCF.Name;
            else
                ef.Name = pWCF.DocumentContent.Name;
            BaseTableMapper.ToEF(ef, pWCF, authentication);
            
            return ef;
        }

        /// <summary>
        /// Copies the bytes, MIME type and name straight from the row.
        /// </summary>
        public static File ToFile(HIFIS_Documents doc)
        {
            return new File
            {
                ByteArray = doc.Body,
                MimeType = doc.MIMEType,
                Name = doc.Name
            };
        }
    }
}
