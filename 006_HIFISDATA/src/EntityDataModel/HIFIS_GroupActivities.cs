/*
 * Records one group activity delivered under a service: its type, an optional place and owning
 * organization, duration, description and a set of optional demographic head counts. It also holds
 * the clients and contacts who took part as two collections. The service and activity type links
 * are required. The place and organization links are optional because their keys are nullable.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_GroupActivities
    {
        public HIFIS_GroupActivities()
        {
            // The clients and contacts collections start empty so participants can be added before
            // the activity is saved.
            this.HIFIS_GroupActivities_Clients = new HashSet<HIFIS_GroupActivities_Clients>();
            this.HIFIS_GroupActivities_Contacts = new HashSet<HIFIS_GroupActivities_Contacts>();
        }

        [Key]
        public int GroupActivityID { get; set; }
        public long ServiceID { get; set; }
        public short GroupActivityTypeID { get; set; }
        public Nullable<int> PlaceID { get; set; }
        public Nullable<int> OwnerOrgID { get; set; }
        /// <summary>
        /// Duration in minutes, for example 90 for a ninety-minute session, with null left distinct
        /// from zero.
        /// </summary>
        public Nullable<int> DurationMinutes { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Anonymous attendees are only counted, not linked. Each count here is a nullable short,
        /// so values top out at 32767 and null stays distinct from zero.
        /// </summary>
        public Nullable<short> AnonymousCount { get; set; }
        public Nullable<short> DemoChildYouthCount { get; set; }
        public Nullable<short> DemoAdultCount { get; set; }
        public Nullable<short> DemoSeniorCount { get; set; }
        public Nullable<short> DemoMaleCount { get; set; }
        public Nullable<short> DemoFemaleCount { get; set; }
        public Nullable<short> DemoOtherCount { get; set; }
        public Nullable<short> DemoAboriginalCount { get; set; }
        public Nullable<short> DemoNonAboriginalCount { get; set; }
        public Nullable<short> DemoDisabledCount { get; set; }
        public Nullable<short> DemoNonDisabledCount { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreatedDate { get; set; }

        [ForeignKey("ServiceID")]
        public virtual HIFIS_Services HIFIS_Services { get; set; }
        [ForeignKey("GroupActivityTypeID")]
        public virtual HIFIS_GroupActivitiesTypes HIFIS_GroupActivitiesTypes { get; set; }
        [ForeignKey("PlaceID")]
        public virtual HIFIS_Places HIFIS_Places { get; set; }
        [ForeignKey("OwnerOrgID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
        public virtual ICollection<HIFIS_GroupActivities_Clients> HIFIS_GroupActivities_Clients { get; set; }
        public virtual ICollection<HIFIS_GroupActivities_Contacts> HIFIS_GroupActivities_Contacts { get; set; }
    }
}
