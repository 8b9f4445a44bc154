/*
 * Translates stored report rows to and from the report data contract used by the service layer.
 * ToWCF fills the scalar fields, turns the service-provider and category links into ID lists, and
 * copies the document body only when asked. ToFile packages the stored body for download. The
 * two-argument ToEF builds a new row from an incoming contract and works out its file name. The
 * three-argument ToEF updates an existing row in place. Both mapping directions end by passing the
 * pair to BaseTableMapper.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.DOMAIN.Classes;

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using System.Data.SqlTypes;

using System.Data.Entity;
using System.Data;
using System.IO;
using File = HIFIS.CONTRACTS.WCFContracts.DataContracts.File;

namespace HIFIS.DOMAIN.Mappers
{
    static class ReportsMapper
    {
        public static List<Report> ToWCF(List<HIFIS_Reports> model, Authentication authentication, bool includeContent = false)
        {
            // Every row is mapped with the same flags, and includeContent defaults to false, so
            // lists leave out document bodies unless the caller asks for them.
            return model.Select(ef => ToWCF(ef, authentication, includeContent)).ToList();
        }

        public static Report ToWCF(this HIFIS_Reports model, Authentication authentication, bool includeContent)
        {
            Report wcf = new Report
            {
                ID = model.ReportID,
                OrganizationID = model.OwnerOrgID,
                Type = model.ReportType[0],
                Name = model.Name != null ? model.Name : string.Empty,
                Description = model.Description != null ? model.Description : string.Empty,
                File = new File
                {
                    MimeType = model.MIMEType,
                    Name = model.Name,
                    Size = model.FileSizeBytes
                },
                DateUploaded = model.DateUploaded.HasValue ? model.DateUploaded.Value : System.DateTime.Now,
                CreatedDate = model.CreatedDate,
                LastUpdatedDate = model.LastUpdatedDate,
                DBVersion = model.DBVersion,
                VersionNumber = model.VersionNumber,
                ReleaseNotes = model.ReleaseNotes,
                GUID = model.GUID
            };

            // Only the exact string "Y" maps to true; "N", "y" and null all map to false.
            if (model.ConfidentialYN == "Y")
                wcf.ConfidentialYN = true;
            else
                wcf.ConfidentialYN = false;

            // When a link collection is null, the matching list keeps whatever default the
            // contract gives it.
            if (model.HIFIS_Reports_SP != null)
                wcf.ServiceProviders = model.HIFIS_Reports_SP.Select(s => s.OrgID).ToList();

            if (model.HIFIS_Report_ReportCategories != null)
                wcf.ReportCategories = model.HIFIS_Report_ReportCategories.Select(s => s.ReportCategoryTypeID).ToList();

            if (includeContent)
                wcf.Document = model.Body;

            // Runs after every field above is set, so any value it assigns overrides those
            // assignments.
            BaseTableMapper.ToWCF(wcf, model);
            return wcf;
        }

        /// <summary>
        /// Updates an already loaded row instead of creating one. A null Name or Document keeps the
        /// stored value, but Description is always overwritten, even with null. The ID, owner and
        /// MIME type are never touched, and each call stamps the current user and time.
        /// </summary>
        public static HIFIS_Reports ToEF(HIFIS_Reports model, Report wcf, Authentication authentication)
        {

            model.Name = wcf.Name != null ? wcf.Name : model.Name;
            model.Body = wcf.Document != null ? wcf.Document : model.Body;
            model.Description = wcf.Description;
            model.ConfidentialYN = wcf.ConfidentialYN ? "Y" : "N";
            model.LastUpdatedBy = authentication.userID;
            model.LastUpdatedDate = DateTime.Now;
            model.DBVersion = model.DBVersion;
            model.VersionNumber = model.VersionNumber;
            model.ReleaseNotes = model.ReleaseNotes;
            return model;
        }

        public static HIFIS_Reports ToEF(this Report pWCF, Authentication authentication)
        {

            // New rows always get type "U" and creation and upload times of now, no matter what
            // the contract carries.
            HIFIS_Reports pMdl = new HIFIS_Reports
            {
                ReportID = pWCF.ID,
                OwnerOrgID = pWCF.OrganizationID,
                ReportType = "U",
                Name = pWCF.Name,
                Description = pWCF.Description,
                ConfidentialYN = pWCF.ConfidentialYN ? "Y" : "N",
                DateUploaded = DateTime.Now,
                CreatedBy = authentication.userID,
                CreatedDate = DateTime.Now,
                DBVersion = pWCF.DBVersion,
                VersionNumber = pWCF.VersionNumber,
                ReleaseNotes = pWCF.ReleaseNotes,
                GUID = pWCF.GUID
            };

            if (pWCF.File != null)
            {
                pMdl.MIMEType = pWCF.File.MimeType;
                // The display name wins over the uploaded file's own name when both are present.
                pMdl.Name = pWCF.Name != null ? pWCF.Name : pWCF.File.Name;
                pMdl.Body = pWCF.File.ByteArray;
            }
            if (pWCF.Name != null)
            {
                // Strips any directory part and then adds the file's extension when it is missing.
                // For example, Name "C:\docs\q1" with file "q1.pdf" gives "q1" and then "q1.pdf".
                // If the file has no extension, GetExtension returns "", EndsWith("") is true and
                // nothing is added.
                pMdl.Name = Path.GetFileName(pWCF.Name);
                if (pMdl.Name == null)
                {
                    if (pWCF.File != null)
                    {
                        if (pWCF.File.Name != null)
                        {
                            pMdl.Name = pWCF.File.Name;
                        }
                    }
                }
                else
                {
                    if (pWCF.File != null)
                    {
                        if (pWCF.File.Name != null)
                        {
                            if (!pMdl.Name.EndsWith(Path.GetExtension(pWCF.File.Name)))
                            {
                                pMdl.Name += Path.GetExtension(pWCF.File.Name);
                            }
                        }
                    }
                }
            }
            // Covers the case where neither a name nor a file was supplied, so the stored name is
            // never null.
            if (pMdl.Name == null)
            {
                pMdl.Name = String.Empty;
            }
            BaseTableMapper.ToEF(pMdl, pWCF, authentication);
            return pMdl;
        }

        public static File ToFile(this HIFIS_Reports report)
        {
            // Size is not set here, so callers get only the body, MIME type and name.
            return new File
            {
                ByteArray = report.Body,
                MimeType = report.MIMEType,
                Name = report.Name
            };
        }
    }
}
