/*
 * Maps a service, the row that many activity records hang from. It must name a service type and an
 * organization. It may name a reason, two referrer places, a program service provider and an
 * address. It owns seventeen child collections, including stays, cases, reservations and intakes.
 * Each optional link is a nullable ID, and its navigation stays null when the ID is null. The
 * constructor gives every collection an empty HashSet, so children can be added to a new service
 * before it is saved.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Services
    {
        /// <summary>
        /// Every collection property declared below gets its set here. A collection added to the
        /// class without a matching line here would start null on new instances and throw on Add.
        /// </summary>
        public HIFIS_Services()
        {
            this.HIFIS_Cases = new HashSet<HIFIS_Cases>();
            this.HIFIS_Client_Services = new HashSet<HIFIS_Client_Services>();
            this.HIFIS_FoodBank = new HashSet<HIFIS_FoodBank>();
            this.HIFIS_GoodsActivities = new HashSet<HIFIS_GoodsActivities>();
            this.HIFIS_GroupActivities = new HashSet<HIFIS_GroupActivities>();
            this.HIFIS_HousePlacements = new HashSet<HIFIS_HousePlacements>();
            this.HIFIS_HousingSubsidy = new HashSet<HIFIS_HousingSubsidy>();
            this.HIFIS_Reservations = new HashSet<HIFIS_Reservations>();
            this.HIFIS_SPDAT_Intake = new HashSet<HIFIS_SPDAT_Intake>();
            this.HIFIS_ScheduledFollowUps = new HashSet<HIFIS_ScheduledFollowUps>();
            this.HIFIS_Services_SP_Programs = new HashSet<HIFIS_Services_SP_Programs>();
            this.HIFIS_Stays = new HashSet<HIFIS_Stays>();
            this.HIFIS_StoredItems = new HashSet<HIFIS_StoredItems>();
            this.HIFIS_Turnaways = new HashSet<HIFIS_Turnaways>();
            this.HIFIS_Diversions = new HashSet<HIFIS_Diversions>();
            this.HIFIS_FollowUps = new HashSet<HIFIS_FollowUps>();
            this.HIFIS_VAT_Intake = new HashSet<HIFIS_VAT_Intake>();
        }

        [Key]
        public long ServiceID { get; set; }
        public short ServiceTypeID { get; set; }
        public int OrganizationID { get; set; }
        public System.DateTime DateStart { get; set; }
        /// <summary>
        /// A null DateEnd means no end date is recorded. DateStart has no null form, so an insert
        /// must set it.
        /// </summary>
        public Nullable<System.DateTime> DateEnd { get; set; }
        /// <summary>
        /// The people, adult and child counts are independent nullable shorts, and nothing in this
        /// class ties NumberOfPeople to the other two.
        /// </summary>
        public Nullable<short> NumberOfPeople { get; set; }
        public Nullable<short> NumberOfAdults { get; set; }
        public Nullable<short> NumberOfChildren { get; set; }
        public Nullable<short> ReasonForServiceTypeID { get; set; }
        public string ReferredByName { get; set; }
        /// <summary>
        /// FromReferrerCategID has no navigation in this class, unlike the two place IDs that
        /// follow.
        /// </summary>
        public Nullable<short> FromReferrerCategID { get; set; }
        public Nullable<int> FromReferrerPlaceID { get; set; }
        public Nullable<int> ToReferrerPlaceID { get; set; }
        public Nullable<System.DateTime> NextAppointment { get; set; }
        public string Comments { get; set; }
        public Nullable<int> ProgramServiceProviderID { get; set; }
        public Nullable<int> SessionID { get; set; }
        public Nullable<int> AddressID { get; set; }
        public byte[] HifisRowVersion { get; set; }
        /// <summary>
        /// All four audit columns are non-nullable, so an insert must supply both user IDs and both
        /// dates.
        /// </summary>
        public int CreatedBy { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public int LastUpdatedBy { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }

        [ForeignKey("OrganizationID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
        [ForeignKey("ServiceTypeID")]
        public virtual HIFIS_ServiceTypes HIFIS_ServiceTypes { get; set; }
        [ForeignKey("ReasonForServiceTypeID")]
        public virtual HIFIS_ReasonForServiceTypes HIFIS_ReasonForServiceTypes { get; set; }
        /// <summary>
        /// The two HIFIS_Places navigations share one target type, so each needs its own ForeignKey
        /// attribute. HIFIS_Places follows FromReferrerPlaceID and HIFIS_Places1 follows
        /// ToReferrerPlaceID.
        /// </summary>
        [ForeignKey("FromReferrerPlaceID")]
        public virtual HIFIS_Places HIFIS_Places { get; set; }
        [ForeignKey("ToReferrerPlaceID")]
        public virtual HIFIS_Places HIFIS_Places1 { get; set; }
        [ForeignKey("ProgramServiceProviderID")]
        public virtual HIFIS_Program_ServiceProviders HIFIS_Program_ServiceProviders { get; set; }
        [ForeignKey("AddressID")]
        public virtual HIFIS_Addresses HIFIS_Addresses { get; set; }
        /// <summary>
        /// Each collection from here down holds rows of one table that are linked to this service.
        /// </summary>
        public virtual ICollection<HIFIS_Cases> HIFIS_Cases { get; set; }
        public virtual ICollection<HIFIS_Client_Services> HIFIS_Client_Services { get; set; }
        public virtual ICollection<HIFIS_FoodBank> HIFIS_FoodBank { get; set; }
        public virtual ICollection<HIFIS_GoodsActivities> HIFIS_GoodsActivities { get; set; }
        public virtual ICollection<HIFIS_GroupActivities> HIFIS_GroupActivities { get; set; }
        public virtual ICollection<HIFIS_HousePlacements> HIFIS_HousePlacements { get; set; }
        public virtual ICollection<HIFIS_HousingSubsidy> HIFIS_HousingSubsidy { get; set; }
        public virtual ICollection<HIFIS_Reservations> HIFIS_Reservations { get; set; }
        public virtual ICollection<HIFIS_SPDAT_Intake> HIFIS_SPDAT_Intake { get; set; }
        public virtual ICollection<HIFIS_ScheduledFollowUps> HIFIS_ScheduledFollowUps { get; set; }
        public virtual ICollection<HIFIS_Services_SP_Programs> HIFIS_Services_SP_Programs { get; set; }
        public virtual ICollection<HIFIS_Stays> HIFIS_Stays { get; set; }
        public virtual ICollection<HIFIS_StoredItems> HIFIS_StoredItems { get; set; }
        public virtual ICollection<HIFIS_Turnaways> HIFIS_Turnaways { get; set; }
        public virtual ICollection<HIFIS_Diversions> HIFIS_Diversions { get; set; }
        public virtual ICollection<HIFIS_FollowUps> HIFIS_FollowUps { get; set; }
        public virtual ICollection<HIFIS_VAT_Intake> HIFIS_VAT_Intake { get; set; }
    }
}
