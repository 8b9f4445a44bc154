/*
 * Describes one diversion record. It holds the service, organization and reason for service, adult
 * and child counts, the primary client and family members, and the referrer places it came from
 * and goes to. It also holds an anonymous client, associated programs, the case worker, the date
 * and minutes spent, story and next steps, expected destination, follow-up date, status, workflow
 * step and completion, and the display names of the looked-up types.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class Diversion : BaseDataContract
    {
        /// <summary>
        /// serviceIDgs and ServiceID are separate long members; serviceIDgs starts in lower case,
        /// and so does its wire name.
        /// </summary>
        [DataMember]
        public long serviceIDgs { get; set; }

        [DataMember]
        public int GoodsActivitiesID { get; set; }

        [DataMember]
        public int DiversionID { get; set; }

        [DataMember]
        public int OrganizationID { get; set; }

        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public long ServiceID { get; set; }

        [DataMember]
        public short? ReasonForServiceTypeID { get; set; }

        [DataMember]
        public short? NumberOfAdults { get; set; }

        [DataMember]
        public short? NumberOfChildren { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public int? PrimaryClientID { get; set; }

        [DataMember]
        public string PrimaryClientFirstName { get; set; }

        [DataMember]
        public string PrimaryClientLastName { get; set; }

        [DataMember]
        public DateTime? PrimaryClientDOB { get; set; }

        /// <summary>
        /// ClientsFamily carries read-only vitals records while ClientsFamilyIDs carries only IDs,
        /// and nothing here keeps the two lists in step.
        /// </summary>
        [DataMember]
        public List<ClientReadOnlyVitals> ClientsFamily { get; set; }

        [DataMember]
        public int? FromReferrerPlaceID { get; set; }

        [DataMember]
        public int? ToReferrerPlaceID { get; set; }

        [DataMember]
        public string FromReferrerName { get; set; }

        [DataMember]
        public string ToReferrerName { get; set; }

        [DataMember]
        public Anonymous Anonymous { get; set; }

        [DataMember]
        public List<int> AssociatedProgramIDs { get; set; }

        [DataMember]
        public DateTime DiversionDateTime { get; set; }

        [DataMember]
        public int? CaseWorkerID { get; set; }

        [DataMember]
        public string DiversionNextSteps { get; set; }

        /// <summary>
        /// Minutes is nullable, so a diversion with no recorded duration sends null.
        /// </summary>
        [DataMember]
        public int? Minutes { get; set; }

        [DataMember]
        public string DiversionStory { get; set; }

        [DataMember]
        public short? ExpectedDestinationTypeID { get; set; }

        [DataMember]
        public DateTime? ScheduledFollowUpDate { get; set; }

        [DataMember]
        public int DiversionStatusTypeID { get; set; }

        [DataMember]
        public string FinancialAssistanceProvidedYN { get; set; }

        [DataMember]
        public string HousedSafelyLastNightYN { get; set; }

        [DataMember]
        public int StepID { get; set; }

        [DataMember]
        public string WorkFlowCompletedYN { get; set; }

        [DataMember]
        public List<int> ClientsFamilyIDs { get; set; }

        /// <summary>
        /// These names label the type IDs above, but they are separate values and are not derived
        /// from the IDs here.
        /// </summary>
        [DataMember]
        public string ReasonForServiceTypeName { get; set; }

        [DataMember]
        public string ExpectedDestinationTypeName { get; set; }

        [DataMember]
        public string DiversionStatusTypeName { get; set; }

        [DataMember]
        public string CaseWorkerName { get; set; }
    }
}
