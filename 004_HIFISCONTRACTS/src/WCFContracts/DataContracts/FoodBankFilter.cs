/*
 * Food bank query criteria with the same three nullable fields as ConflictFilter; DaysPast is a
 * double, so fractional days can be sent.
 */
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class FoodBankFilter
    {
        [DataMember]
        public int? ClientID { get; set; }

        [DataMember]
        public int? OrganizationID { get; set; }

        [DataMember]
        public double? DaysPast { get; set; }
    }
}
