/*
 * One client row in a data export. It holds names, date of birth, country of birth and its name,
 * and unique identifiers for the client and the family head. Coded demographic values are kept as
 * nullable integers.
 */
using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientExportTableData
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public int? FamilyHeadID { get; set; }

        /// <summary>
        /// The coded fields such as Gender are plain nullable integers, so a missing value is sent
        /// as null and the codes are not checked here.
        /// </summary>
        [DataMember]
        public int? Gender { get; set; }

        [DataMember]
        public DateTime? DateOfBirth { get; set; }

        [DataMember]
        public int? AboriginalIndicator { get; set; }

        [DataMember]
        public int? CitizenshipStatus { get; set; }

        [DataMember]
        public int? VeteranIndicator { get; set; }

        [DataMember]
        public int? CountryOfBirth { get; set; }

        [DataMember]
        public int? FamilyRoleType { get; set; }

        [DataMember]
        public string CountryOfBirthName { get; set; }

        [DataMember]
        public string UniqueIdentifier { get; set; }

        [DataMember]
        public string FamilyHeadUniqueIdentifier { get; set; }
    }
}
