/*
 * Carries bed status records between service and caller. BedStatusHistoryFilter holds lookup
 * criteria. BedStatusHistory is one status period of a bed, with a required start and an optional
 * end. DataContractSerializer sends only the members marked [DataMember].
 */
using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class BedStatusHistoryFilter
    {
        [DataMember]
        public int BedStatusHistoryID { get; set; }

        [DataMember]
        public int BedID { get; set; }

        [DataMember]
        public int ClientID { get; set; }

        [DataMember]
        public int BedStatusTypeID { get; set; }

        /// <summary>
        /// This property and OrganizationName have no [DataMember], so they are left out of the
        /// serialized contract, and a value set before sending does not reach the other side.
        /// </summary>
        public int OrganizationID { get; set; }

        public string OrganizationName { get; set; }
    }

    [DataContract]
    public class BedStatusHistory : BaseDataContract
    {
        [DataMember]
        public int BedStatusHistoryID { get; set; }

        [DataMember]       
        public int BedID { get; set; }

        [DataMember]       
        public DateTime StartDate { get; set; }

        [DataMember]
        public DateTime? EndDate { get; set; }

        [DataMember]
        public string ClientID { get; set; }

        [DataMember]
        public string ShelterID { get; set; }

        [DataMember]
        public short BedStatusTypeID { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public string BedStatusTypeName { get; set; }

        [DataMember]
        public int OrganizationID { get; set; }

        [DataMember]
        public string OrganizationName { get; set; }
    }
}
