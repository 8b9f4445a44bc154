/*
 * Entity Framework link entity attaching a document to a case, keyed on the CaseID and DocumentID
 * pair so the same document cannot be attached twice.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Case_Documents
    {
        [Key, Column(Order = 0)]
        public int CaseID { get; set; }
        [Key, Column(Order = 1)]
        public int DocumentID { get; set; }

        [ForeignKey("DocumentID")]
        public virtual HIFIS_Documents HIFIS_Documents { get; set; }
    }
}
