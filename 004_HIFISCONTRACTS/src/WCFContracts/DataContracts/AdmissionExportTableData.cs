/*
 * One row of the admissions export: the organization, nullable start and end dates, and integer
 * codes for the reason for service, reason for discharge, family role, aboriginal indicator and
 * citizenship status.
 */
using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class AdmissionExportTableData
    {
        [DataMember]
        public int? OrganizationID { get; set; }

        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public DateTime? EndDate { get; set; }

        [DataMember]
        public int? ReasonForService { get; set; }

        [DataMember]
        public int? ReasonForDischarge { get; set; }

        /// <summary>
        /// The family head is held both as an int ID and, in FamilyHeadUniqueIdentifier, as a
        /// string.
        /// </summary>
        [DataMember]
        public int? FamilyHeadClientID { get; set; }

        [DataMember]
        public int? FamilyRoleID { get; set; }

        [DataMember]
        public int? AboriginalIndicator { get; set; }

        [DataMember]
        public int? CitizenshipStatus { get; set; }

        /// <summary>
        /// A string here, unlike the int ClientID of the other contracts.
        /// </summary>
        [DataMember]
        public string ClientID { get; set; }

        [DataMember]
        public string FamilyHeadUniqueIdentifier { get; set; }
    }
}
