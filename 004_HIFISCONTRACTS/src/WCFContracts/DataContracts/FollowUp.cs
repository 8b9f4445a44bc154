/*
 * Records one follow-up check. It holds the check date, an optional number of months, the
 * organization, case worker, service and service type, comments, and the next scheduled follow-up
 * date.
 */
using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class FollowUp : BaseDataContract
    {
        [DataMember]
        public int FollowUpID { get; set; }

        [DataMember]
        public DateTime DateOfCheck { get; set; }

        [DataMember]
        public int? NumberOfMonths { get; set; }

        [DataMember]
        public int OrganizationID { get; set; }

        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public int? CaseWorkerUserID { get; set; }

        /// <summary>
        /// ServiceID is a nullable long, so a follow-up can be sent with no service set.
        /// </summary>
        [DataMember]
        public long? ServiceID { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public short ServiceTypeID { get; set; }

        [DataMember]
        public DateTime? NextScheduledFollowUp { get; set; }
    }
}
