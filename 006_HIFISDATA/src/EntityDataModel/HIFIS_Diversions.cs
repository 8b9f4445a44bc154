/*
 * Entity for a diversion event tied to a required service. It may name a primary client, an
 * anonymous ID and a case worker, all optional. It also records time, minutes, story, next steps,
 * expected destination, follow-up date, status, flags and workflow progress. Other clients
 * involved are in the clients-diversions collection, and goods given are in the goods activities
 * collection; the constructor starts both empty.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Diversions
    {
        public HIFIS_Diversions()
        {
            this.HIFIS_Clients_Diversions = new HashSet<HIFIS_Clients_Diversions>();
            this.HIFIS_GoodsActivities = new HashSet<HIFIS_GoodsActivities>();
        }

        [Key]
        public int DiversionID { get; set; }
        /// <summary>
        /// ServiceID is a long, as it is in HIFIS_FollowUps, and it is non-nullable, so every
        /// diversion belongs to a service.
        /// </summary>
        public long ServiceID { get; set; }
        /// <summary>
        /// PrimaryClientID and AnonymousID are both nullable, and nothing here requires either one
        /// to be set; each backs its own navigation.
        /// </summary>
        public Nullable<int> PrimaryClientID { get; set; }
        public Nullable<int> AnonymousID { get; set; }
        public System.DateTime DiversionDateTime { get; set; }
        public Nullable<int> CaseWorkerID { get; set; }
        public string DiversionNextSteps { get; set; }
        public Nullable<int> Minutes { get; set; }
        public string DiversionStory { get; set; }
        public Nullable<short> ExpectedDestinationTypeID { get; set; }
        public Nullable<System.DateTime> ScheduledFollowUpDate { get; set; }
        public Nullable<short> DiversionStatusTypeID { get; set; }
        public string FinancialAssistanceProvidedYN { get; set; }
        public string HousedSafelyLastNightYN { get; set; }
        /// <summary>
        /// StepID is a nullable short with no navigation, and WorkFlowCompletedYN is stored
        /// separately from it.
        /// </summary>
        public Nullable<short> StepID { get; set; }
        public string WorkFlowCompletedYN { get; set; }

        /// <summary>
        /// Each ForeignKey names the ID property behind the navigation below it; navigations backed
        /// by nullable IDs may be null.
        /// </summary>
        [ForeignKey("ServiceID")]
        public virtual HIFIS_Services HIFIS_Services { get; set; }
        [ForeignKey("PrimaryClientID")]
        public virtual HIFIS_Clients HIFIS_Clients { get; set; }
        [ForeignKey("CaseWorkerID")]
        public virtual HIFIS_People HIFIS_People { get; set; }
        [ForeignKey("AnonymousID")]
        public virtual HIFIS_Anonymous HIFIS_Anonymous { get; set; }
        [ForeignKey("ExpectedDestinationTypeID")]
        public virtual HIFIS_DiversionDestinationTypes HIFIS_DiversionDestinationTypes { get; set; }
        [ForeignKey("DiversionStatusTypeID")]
        public virtual HIFIS_DiversionStatusTypes HIFIS_DiversionStatusTypes { get; set; }
        public virtual ICollection<HIFIS_Clients_Diversions> HIFIS_Clients_Diversions { get; set; }
        public virtual ICollection<HIFIS_GoodsActivities> HIFIS_GoodsActivities { get; set; }
    }
}
