/*
 * Optional criteria for a waiting-list query. Each field is nullable so a caller can leave any of
 * them unset, and DaysPast can hold a fraction.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class WaitingListFilter
    {
        [DataMember]
        public int? ClientID { get; set; }

        [DataMember]
        public int? OrganizationID { get; set; }

        [DataMember]
        public Double? DaysPast { get; set; }
        
    }
}
