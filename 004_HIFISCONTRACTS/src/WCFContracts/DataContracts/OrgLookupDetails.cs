/*
 * Pairs an organization ID with an optional sequence number; a null Sequence means none was given.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class OrgLookupDetails
    {
        [DataMember()]
        public int OrgID { get; set; }

        [DataMember()]
        public short? Sequence { get; set; }

    }
}
