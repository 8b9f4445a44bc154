/*
 * Entity holding a ProgressStatus number per ID; the ID is chosen by the writer, because the
 * database does not generate it.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class EXPORT_ExportProgress
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }
        public int ProgressStatus { get; set; }
    }
}
