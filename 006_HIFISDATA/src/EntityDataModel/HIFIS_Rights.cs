/*
 * Maps a right with two name columns and two description columns, an optional parent right,
 * optional domain service and operation types, and an active flag.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Rights
    {
        [Key]
        public int RightID { get; set; }
        /// <summary>
        /// ParentRightID is a plain nullable column, and no navigation to the parent right is
        /// declared.
        /// </summary>
        public Nullable<int> ParentRightID { get; set; }
        public string NameE { get; set; }
        public string NameF { get; set; }
        public string DescriptionE { get; set; }
        public string DescriptionF { get; set; }
        public Nullable<short> DomainServiceTypeID { get; set; }
        public Nullable<short> DomainOperationTypeID { get; set; }
        public string ActiveYN { get; set; }

        /// <summary>
        /// Both domain links are optional because their key columns are nullable.
        /// </summary>
        [ForeignKey("DomainServiceTypeID")]
        public virtual HIFIS_DomainServiceTypes HIFIS_DomainServiceTypes { get; set; }
        [ForeignKey("DomainOperationTypeID")]
        public virtual HIFIS_DomainOperationTypes HIFIS_DomainOperationTypes { get; set; }
    }
}
