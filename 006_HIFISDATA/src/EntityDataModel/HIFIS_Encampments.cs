/*
 * Entity for an encampment. It holds the location type, name, description, start and optional end
 * dates, an optional disband reason, the cluster, an optional address, an anonymous count, a set
 * of demographic head counts, and the created date. Named clients at the encampment are in the
 * clients collection, which the constructor starts empty.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Encampments
    {
        public HIFIS_Encampments()
        {
            this.HIFIS_Encampments_Clients = new HashSet<HIFIS_Encampments_Clients>();
        }

        [Key]
        public int EncampmentID { get; set; }
        public short EncampmentLocationTypeID { get; set; }
        public string EncampmentName { get; set; }
        public string Description { get; set; }
        public System.DateTime DateStart { get; set; }
        /// <summary>
        /// A null DateEnd leaves the encampment without an end date, and ReasonForDisbandedTypeID
        /// may then be null as well.
        /// </summary>
        public Nullable<System.DateTime> DateEnd { get; set; }
        public Nullable<short> ReasonForDisbandedTypeID { get; set; }
        /// <summary>
        /// ClusterID is a short, the same type as the HIFIS_Cluster key, but it has no navigation
        /// here.
        /// </summary>
        public short ClusterID { get; set; }
        public Nullable<int> AddressID { get; set; }
        /// <summary>
        /// Each count is a separate nullable short, so null and zero are distinct values and each
        /// count tops out at 32767. No total ties them together, so for example DemoFemaleCount,
        /// DemoMaleCount and DemoOtherCount need not add up to any other count.
        /// </summary>
        public Nullable<short> AnonymousCount { get; set; }
        public Nullable<short> DemoAboriginalCount { get; set; }
        public Nullable<short> DemoNonAboriginalCount { get; set; }
        public Nullable<short> DemoDisabledCount { get; set; }
        public Nullable<short> DemoNonDisabledCount { get; set; }
        public Nullable<short> DemoFemaleCount { get; set; }
        public Nullable<short> DemoMaleCount { get; set; }
        public Nullable<short> DemoOtherCount { get; set; }
        public Nullable<short> DemoAdultCount { get; set; }
        public Nullable<short> DemoChildYouthCount { get; set; }
        public Nullable<short> DemoSeniorCount { get; set; }
        public System.DateTime CreatedDate { get; set; }

        [ForeignKey("AddressID")]
        public virtual HIFIS_Addresses HIFIS_Addresses { get; set; }
        [ForeignKey("EncampmentLocationTypeID")]
        public virtual HIFIS_EncampmentLocationTypes HIFIS_EncampmentLocationTypes { get; set; }
        public virtual ICollection<HIFIS_Encampments_Clients> HIFIS_Encampments_Clients { get; set; }
    }
}
