/*
 * Entity Framework link entity tagging a case with a contributing factor type; the composite key
 * of CaseID then FactorTypeID stops the same factor being added to a case twice.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Cases_ClientFactors
    {
        [Key, Column(Order = 0)]
        public int CaseID { get; set; }
        [Key, Column(Order = 1)]
        public short FactorTypeID { get; set; }

        [ForeignKey("CaseID")]
        public virtual HIFIS_Cases HIFIS_Cases { get; set; }
        [ForeignKey("FactorTypeID")]
        public virtual HIFIS_ContributingFactorTypes HIFIS_ContributingFactorTypes { get; set; }
    }
}
