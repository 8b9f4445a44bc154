/*
 * Reusable question template with a short ID, an optional ID of the template it came from, names,
 * active and lock flags, and its list of questions.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [Serializable]
    [DataContract()]
    public class PitTemplate : BaseDataContract
    {
        [DataMember()]
        public short PitTemplateID { get; set; }
        [DataMember()]
        public short? FromPitTemplateID { get; set; }
        [DataMember()]
        public String Name { get; set; }
        [DataMember()]
        public String NameF { get; set; }
        [DataMember()]
        public String PitTemplateName { get; set; }
        [DataMember()]
        public Boolean ActiveYN { get; set; }
        [DataMember()]
        public Boolean LockedYN { get; set; }
        /// <summary>
        /// Questions stays null until assigned, because the constructor does not create the list.
        /// </summary>
        [DataMember()]
        public List<PitQuestion> Questions { get; set; }
        public PitTemplate() : base()
        {

        }
    }
}
