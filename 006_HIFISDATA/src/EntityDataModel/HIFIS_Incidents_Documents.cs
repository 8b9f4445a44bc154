/*
 * Attaches a HIFIS_Documents row to an incident, and the document link is required.
 * HIFIS_Incidents exposes these rows through its HIFIS_Incidents_Documents collection.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Incidents_Documents
    {
        [Key]
        public int IncidentDocumentID { get; set; }
        public int IncidentID { get; set; }
        public int DocumentID { get; set; }

        [ForeignKey("DocumentID")]
        public virtual HIFIS_Documents HIFIS_Documents { get; set; }
    }
}
