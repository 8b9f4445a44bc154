/*
 * Pairs an organization ID with its name; AccountRequest holds a list of these in its
 * Organizations member.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class OrganizationContract
    {
        [DataMember]
        public int OrganizationID { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
