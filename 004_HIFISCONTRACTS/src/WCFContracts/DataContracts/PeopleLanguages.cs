/*
 * Groups a person's language entries under one person ID; Languages stays null until assigned,
 * because the constructor does not create it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class PeopleLanguages
    {
        [DataMember()]
        public int PersonID { get; set; }

        [DataMember()]
        public List<PeopleLanguage> Languages { get; set; }
        public PeopleLanguages() : base() { }
    }
}
