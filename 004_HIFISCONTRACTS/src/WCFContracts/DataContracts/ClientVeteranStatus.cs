/*
 * Links a person to a veteran state. PersonVeteranStateID is nullable, and Required on the
 * non-nullable members cannot fail.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientVeteranState
    {
        [DataMember]
        public int? PersonVeteranStateID { get; set; }
        [DataMember]
        [Required]
        public int PersonID { get; set; }
        [DataMember]
        [Required]
        public byte VeteranStateID { get; set; }

    }
}
