/*
 * Carries one activity item: its type by ID and name, its name and active flag, minutes, unit cost
 * and unit price, the owning organization by ID and name, and a list of organization IDs. Minutes,
 * the cost, the price and the owner are nullable and may be absent.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ActivitiesItems : BaseDataContract
    {
        [DataMember]
        public int ActivitiesItemsID { get; set; }

        [DataMember]
        public List<int> OrgIDs { get; set; }

        [DataMember]
        public bool ActiveYN { get; set; }

        [DataMember]
        public string ActivitiesTypeName { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public short ActivitiesTypeID { get; set; }

        [DataMember]
        public int? Minutes { get; set; }

        [DataMember]
        public decimal? UnitCost { get; set; }

        [DataMember]
        public decimal? UnitPrice { get; set; }

        [DataMember]
        public int? OwnerOrgID { get; set; }

        [DataMember]
        public string OwnerOrgName { get; set; }
    }
}
