/*
 * Converts consents between the HIFIS_Consent entity and the Consent contract. ToWCF copies the
 * consent's own fields, takes person and document IDs from the linked document when one is loaded,
 * and takes the organization from the first service-provider row only. It builds the attachment
 * view through the document overload. ToEF writes into a caller-supplied entity rather than
 * creating one. It builds a new document entity when an attachment is sent, and it either adds a
 * service-provider row (ConsentID 0) or updates the first existing one. Each direction finishes
 * with a BaseTableMapper call.
 */
using System.Linq;
using WCFContracts = HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.DOMAIN.Mappers
{ 
    /// <summary>
    /// Mapper for consents
    /// </summary>
    public static class ConsentsMapper
    {
        /// <summary>
        /// Maps a consent ef object to a consent wcf object
        /// </summary>
        /// <param name="ef">consent ef object</param>
        /// <param name="authentication"></param>
        /// <returns>consent wcf object</returns>
        public static WCFContracts.Consent ToWCF(this DATA.EntityDataModel.HIFIS_Consent ef, WCFContracts.Authentication authentication)
        {
            WCFContracts.Consent wcf = new WCFContracts.Consent();
            wcf.ConsentID = ef.ConsentID;
            wcf.ClientID = ef.ClientID;
            // With no linked document, PersonID and DocumentID keep the contract's defaults, while
            // AttachmentsDisplay below is still created.
            if (ef.HIFIS_Documents != null)
            {
                wcf.PersonID = ef.HIFIS_Documents.PersonID;
                wcf.DocumentID = ef.HIFIS_Documents.DocumentID;
            }
            wcf.ExpiryDate = ef.ExpiryDate;
            wcf.StartDate = ef.StartDate;
            // Only "Y" or "y" count as accepted; null, "N" or any other value give false.
            wcf.AcceptYN = ef.AcceptYN != null && (ef.AcceptYN == "Y" || ef.AcceptYN == "y");
            wcf.Comment = ef.Comment;
            // uses only the first organization
            wcf.OrganizationID = ef.HIFIS_Consent_ServiceProviders.FirstOrDefault().OrgID;
            // Reads the same first service-provider row as OrganizationID and passes its
            // organization and the authentication to BaseTableMapper.OrgName for the display name.
            wcf.OrganizationName = BaseTableMapper.OrgName(ef.HIFIS_Consent_ServiceProviders.FirstOrDefault().HIFIS_Organizations, authentication);
            wcf.ConsentTypeID = ef.ConsentTypeID;
            wcf.ParentConsentID = ef.ParentConsentID;
            // Resolves to the HIFIS_Documents overload below, so a consent without a document
            // still gets a non-null, empty attachment view.
            wcf.AttachmentsDisplay = ToWCF(ef.HIFIS_Documents, authentication);
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Always returns a new object; when ef is null, Name, DocumentID and PersonID stay at
        /// their defaults.
        /// </summary>
        public static WCFContracts.ConsentsAttachmentDisplay ToWCF(DATA.EntityDataModel.HIFIS_Documents ef, WCFContracts.Authentication authentication)
        {
            WCFContracts.ConsentsAttachmentDisplay wcf = new WCFContracts.ConsentsAttachmentDisplay();
            if(ef != null)
            {
                wcf.Name = ef.Name;
                wcf.DocumentID = ef.DocumentID;
                wcf.PersonID = ef.PersonID;
            }
            return wcf;
        }

        /// <summary>
        /// Maps a consent wcf object to a consent ef object
        /// </summary>
        /// <param name="wcf">consent wcf object</param>
        /// <param name="authentication"></param>
        /// <returns>consent ef object</returns>
        public static DATA.EntityDataModel.HIFIS_Consent ToEF(ref DATA.EntityDataModel.HIFIS_Consent ef, WCFContracts.Consent wcf, WCFContracts.Authentication authentication)
        {
            // The passed-in entity is changed in place and the same instance is returned, so
            // tracked values such as existing service-provider rows are kept.
            ef.ConsentID = wcf.ConsentID;
            ef.ClientID = wcf.ClientID;
            // Written as "Y" for true and "N" otherwise, which ToWCF reads back as true and false.
            ef.AcceptYN = wcf.AcceptYN == true ? "Y" : "N";
            ef.ExpiryDate = wcf.ExpiryDate;
            ef.StartDate = wcf.StartDate;
            ef.Comment = wcf.Comment;
            ef.ConsentTypeID = wcf.ConsentTypeID;
            ef.ParentConsentID = wcf.ParentConsentID;
            // Each sent attachment creates a new document entity that replaces any linked one.
            // ConfidentialYN is fixed at "N", the description copies the consent comment, and the
            // created and updated dates come from the consent, not the attachment.
            if (wcf.Attachment != null)
            {
                ef.HIFIS_Documents = new DATA.EntityDataModel.HIFIS_Documents();
                ef.HIFIS_Documents.Body = wcf.Attachment.DocumentContent.ByteArray;
                ef.HIFIS_Documents.ConfidentialYN = "N";
                ef.HIFIS_Documents.DocumentTypeID = wcf.Attachment.DocumentTypeID;
                ef.HIFIS_Documents.PersonID = wcf.Attachment.PersonID;
                ef.HIFIS_Documents.MIMEType = wcf.Attachment.DocumentContent.MimeType;
                ef.HIFIS_Documents.Name = wcf.Attachment.DocumentContent.Name;
                ef.HIFIS_Documents.Description = wcf.Comment;
                ef.HIFIS_Documents.DateUploaded = wcf.Attachment.DateUploaded;
                ef.HIFIS_Documents.CreatedDate = wcf.CreatedDate;
                ef.HIFIS_Documents.LastUpdatedDate = wcf.LastUpdatedDate;
            }
            // A null DocumentID leaves the entity's existing document link unchanged.
            if (wcf.DocumentID.HasValue)
            {
                ef.DocumentID = wcf.DocumentID;
            }
            // ConsentID 0 marks a new consent; for example, a new consent from organization 5 gets
            // one row with OrgID 5 and dates matching StartDate and ExpiryDate.
            if(wcf.ConsentID == 0)
            {
                // If this is a new consent add the service provider, otherwise just update the service provider.
                ef.HIFIS_Consent_ServiceProviders.Add(new DATA.EntityDataModel.HIFIS_Consent_ServiceProviders
                {
                    OrgID = wcf.OrganizationID,
                    StartDate = wcf.StartDate,
                    EndDate = wcf.ExpiryDate,
                    CreatedBy = wcf.CreatedBy
                });
            }
            else if(ef.HIFIS_Consent_ServiceProviders.Count() > 0)
            {
                // For an existing consent only the first row's EndDate follows the new expiry, and
                // OrgID and StartDate stay as stored; with no rows at all, nothing is changed.
                ef.HIFIS_Consent_ServiceProviders.First().EndDate = wcf.ExpiryDate;
                BaseTableMapper.ToEF(ef.HIFIS_Consent_ServiceProviders.FirstOrDefault(), wcf, authentication);
            }

            // Runs on the consent itself after the service-provider row has been handled.
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
    }
}
