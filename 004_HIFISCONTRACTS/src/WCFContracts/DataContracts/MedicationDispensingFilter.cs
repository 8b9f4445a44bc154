/*
 * Medication dispensing query criteria with only nullable client and organization IDs; unlike the
 * other filters it has no DaysPast.
 */
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class MedicationDispensingFilter
    {
        [DataMember]
        public int? ClientID { get; set; }

        [DataMember]
        public int? OrganizationID { get; set; }
    }
}
