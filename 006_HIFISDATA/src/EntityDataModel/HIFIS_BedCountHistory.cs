/*
 * Entity Framework entity holding one snapshot of an organization's bed count, with an optional
 * overflow figure and audit columns; nothing here links it to other entities.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_BedCountHistory
    {
        [Key]
        public int ID { get; set; }
        public int OrganizationID { get; set; }
        public int BedCount { get; set; }
        /// <summary>
        /// Null when no overflow figure was recorded, unlike BedCount, which is required.
        /// </summary>
        public Nullable<int> Overflow { get; set; }
        public System.DateTime ModifiedDateTime { get; set; }
        public string ActiveYN { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }
        public Nullable<int> LastUpdatedBy { get; set; }
    }
}
