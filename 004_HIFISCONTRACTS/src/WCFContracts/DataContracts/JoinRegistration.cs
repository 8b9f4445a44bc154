/*
 * Serializable record that pairs an integer registration ID with site and instance-type strings;
 * the parameterless constructor leaves both strings null.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class JoinRegistration
    {
        [DataMember()]
        public int RegID { get; set; }
        [DataMember()]
        public string SiteID { get; set; }
        [DataMember()]
        public string InstanceType { get; set; }

        public JoinRegistration() { }
    }
}
