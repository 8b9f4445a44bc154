/*
 * Carries a mailing list with its ID, owner, name, active flag and member profiles. The
 * constructor gives an empty member list, while Owner stays null until set.
 */
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    [DataContract()]
    public class MailingList : BaseDataContract
    {
        public MailingList()
        {
            Members = new List<UserProfile>();
        }

        [Required()]
        [DataMember()]
        public int MailListID { get; set; }

        [DataMember()]
        public UserProfile Owner { get; set; }

        /// <summary>
        /// The name must be non-empty text of at most 150 characters when validated.
        /// </summary>
        [DataMember()]
        [System.ComponentModel.DataAnnotations.Required]
        [StringLength(150)]
        public string MailListName { get; set; }

        [DataMember()]
        public bool IsActive { get; set; }

        [DataMember()]
        public List<UserProfile> Members { get; set; }
    }
}
