/*
 * Declares a data contract with no members, so it serializes as an empty element.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class BulletinList
    {
    }
}
