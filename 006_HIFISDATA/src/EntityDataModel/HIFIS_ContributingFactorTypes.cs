/*
 * Lookup entity for contributing factor types, with a short key and two name columns, NameE and
 * NameF. Its collection holds the client rows that reference each type, and the constructor starts
 * it empty.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_ContributingFactorTypes
    {
        public HIFIS_ContributingFactorTypes()
        {
            this.HIFIS_Client_ContributingFactor = new HashSet<HIFIS_Client_ContributingFactor>();
        }

        [Key]
        public short ID { get; set; }
        public string NameE { get; set; }
        public string NameF { get; set; }

        public virtual ICollection<HIFIS_Client_ContributingFactor> HIFIS_Client_ContributingFactor { get; set; }
    }
}
