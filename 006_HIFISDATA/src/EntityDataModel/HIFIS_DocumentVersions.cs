/*
 * Entity for a document version row. CurrentDocumentID and DocumentID both refer to
 * HIFIS_Documents, and VersionNumber is a byte, so versions range from 0 to 255.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_DocumentVersions
    {
        [Key]
        public int DocumentVersionID { get; set; }
        public int CurrentDocumentID { get; set; }
        public int DocumentID { get; set; }
        public byte VersionNumber { get; set; }
    }
}
