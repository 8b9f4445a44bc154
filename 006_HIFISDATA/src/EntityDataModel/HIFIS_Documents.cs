/*
 * Entity for a stored document. It holds the type, name, description, MIME type, raw content in
 * Body, a confidential flag, upload and audit dates, and optional person and reference IDs. It is
 * referenced by case document links, by custom data, and by two version collections over
 * HIFIS_DocumentVersions, and the constructor starts all four collections empty.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Documents
    {
        public HIFIS_Documents()
        {
            this.HIFIS_Case_Documents = new HashSet<HIFIS_Case_Documents>();
            this.HIFIS_CustomData = new HashSet<HIFIS_CustomData>();
            this.HIFIS_DocumentVersions = new HashSet<HIFIS_DocumentVersions>();
            this.HIFIS_DocumentVersions1 = new HashSet<HIFIS_DocumentVersions>();
        }

        [Key]
        public int DocumentID { get; set; }
        public Nullable<int> PersonID { get; set; }
        public short DocumentTypeID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string MIMEType { get; set; }
        /// <summary>
        /// Body holds the whole file as a byte array, so loading the entity brings the full content
        /// into memory.
        /// </summary>
        public byte[] Body { get; set; }
        public string ConfidentialYN { get; set; }
        public Nullable<System.DateTime> DateUploaded { get; set; }
        public Nullable<int> ReferenceID { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> LastUpdatedDate { get; set; }

        public virtual ICollection<HIFIS_Case_Documents> HIFIS_Case_Documents { get; set; }
        public virtual ICollection<HIFIS_CustomData> HIFIS_CustomData { get; set; }
        /// <summary>
        /// On a collection, ForeignKey names the property on HIFIS_DocumentVersions. This list
        /// holds the rows whose CurrentDocumentID is this document, and HIFIS_DocumentVersions1
        /// holds the rows whose DocumentID is; swapping the attributes would swap what each list
        /// contains.
        /// </summary>
        [ForeignKey("CurrentDocumentID")]
        public virtual ICollection<HIFIS_DocumentVersions> HIFIS_DocumentVersions { get; set; }
        [ForeignKey("DocumentID")]
        public virtual ICollection<HIFIS_DocumentVersions> HIFIS_DocumentVersions1 { get; set; }
    }
}
