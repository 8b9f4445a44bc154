/*
 * Describes a named rights template with its owning organization, an active flag, and the IDs of
 * its selected SPs and report categories. Both lists start null because no constructor creates
 * them, and the class is marked for both data-contract and binary serialization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [Serializable]
    [DataContract]
    public class TemplateRights : BaseDataContract
    {
        [DataMember]
        public int TemplateRightsID { get; set; }

        [DataMember]
        public int CopyTemplateRightsID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public List<int> SelectedSPs { get; set; }

        [DataMember]
        public List<int> ReportCategories { get; set; }

        [DataMember]
        public bool ActiveYN { get; set; }

        [DataMember]
        public int? OwnerOrgID { get; set; }

        [DataMember]
        public string OwnerOrgName { get; set; }
    }
}
