/*
 * Bundles optional criteria for looking up assessments: a client, an organization and a look-back
 * span in days. Each is nullable so it can be left unset, and DaysPast allows fractional days.
 */
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    [DataContract]
    public class VATFilter
    {
        [DataMember]
        public int? ClientID { get; set; }
        [DataMember]
        public int? OrganizationID { get; set; }
        [DataMember]
        public double? DaysPast { get; set; }
    }
}
