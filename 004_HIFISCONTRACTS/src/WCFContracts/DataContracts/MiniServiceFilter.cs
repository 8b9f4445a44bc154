/*
 * Filter extending BaseFilters with optional program and service IDs and three flags that choose
 * which related data to fetch.
 */
using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class MiniServiceFilter : BaseFilters
    {
        [DataMember()]
        public Nullable<long> ProgramID { get; set; }
        [DataMember()]
        public Nullable<long> ServiceID { get; set; }
        [DataMember()]
        public bool GetProgramData { get; set; }
        [DataMember()]
        public bool GetPaymentData { get; set; }
        [DataMember()]
        public bool GetClientData { get; set; }
        /// <summary>
        /// All three flags start true here, but a DataContractSerializer skips constructors, so a
        /// deserialized filter that lacks a flag keeps false.
        /// </summary>
        public MiniServiceFilter() : base()
        {
            this.GetProgramData = true;
            this.GetPaymentData = true;
            this.GetClientData = true;
        }
    }
}
