/*
 * Maps an organization's place on a waiting list, with an optional creator.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Providers_WaitingLists
    {
        [Key]
        public int ProviderWaitingListID { get; set; }
        /// <summary>
        /// WaitingListID is a plain column with no navigation here.
        /// </summary>
        public int WaitingListID { get; set; }
        public int OrganizationID { get; set; }
        public Nullable<int> CreatedBy { get; set; }

        /// <summary>
        /// This link is required because OrganizationID is non-nullable.
        /// </summary>
        [ForeignKey("OrganizationID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
    }
}
