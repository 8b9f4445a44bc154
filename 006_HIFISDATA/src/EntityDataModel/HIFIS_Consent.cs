/*
 * Entity for a client's consent record. It holds the consent type, an accept flag, start and
 * optional expiry dates, a comment, an optional supporting document, an optional parent consent,
 * and audit fields. Its service-provider rows, which the constructor starts empty, list the
 * organizations the consent covers, each with its own dates.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Consent
    {
        public HIFIS_Consent()
        {
            this.HIFIS_Consent_ServiceProviders = new HashSet<HIFIS_Consent_ServiceProviders>();
        }

        [Key]
        public int ConsentID { get; set; }
        public int ClientID { get; set; }
        public Nullable<short> ConsentTypeID { get; set; }
        public string AcceptYN { get; set; }
        public System.DateTime StartDate { get; set; }
        /// <summary>
        /// ExpiryDate is nullable, so a consent can be stored with no expiry date.
        /// </summary>
        public Nullable<System.DateTime> ExpiryDate { get; set; }
        public string Comment { get; set; }
        public Nullable<int> DocumentID { get; set; }
        public Nullable<int> ParentConsentID { get; set; }
        public int CreatedBy { get; set; }
        public int LastUpdatedBy { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }

        /// <summary>
        /// ClientID is non-nullable, so every consent belongs to a client.
        /// </summary>
        [ForeignKey("ClientID")]
        public virtual HIFIS_Clients HIFIS_Clients { get; set; }
        [ForeignKey("DocumentID")]
        public virtual HIFIS_Documents HIFIS_Documents { get; set; }
        /// <summary>
        /// This is a self-reference: ParentConsentID points at another HIFIS_Consent row, and null
        /// means the consent has no parent.
        /// </summary>
        [ForeignKey("ParentConsentID")]
        public virtual HIFIS_Consent HIFIS_Consent2 { get; set; }
        public virtual ICollection<HIFIS_Consent_ServiceProviders> HIFIS_Consent_ServiceProviders { get; set; }
    }
}
