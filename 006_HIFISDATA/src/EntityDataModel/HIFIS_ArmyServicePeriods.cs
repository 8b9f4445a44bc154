/*
 * Entity for one period of armed-forces service of a client: start and end dates, conflict, force,
 * element, rank, optional role and reason for discharge. It also holds IDNumberForConflict, a
 * VACCaseWorker text, comments and veteran attribute links.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_ArmyServicePeriods
    {
        /// <summary>
        /// Starts the attribute collection empty for a new period.
        /// </summary>
        public HIFIS_ArmyServicePeriods()
        {
            this.HIFIS_ArmyServicePeriods_VeternsAttributeTypes = new HashSet<HIFIS_ArmyServicePeriods_VeternsAttributeTypes>();
        }

        [Key]
        public int ArmyServicePeriodID { get; set; }
        public int ClientID { get; set; }
        public System.DateTime DateStart { get; set; }
        /// <summary>
        /// DateEnd is a non-nullable DateTime, so every period must be stored with an end date.
        /// </summary>
        public System.DateTime DateEnd { get; set; }
        public short ArmedConflictID { get; set; }
        public short ArmedForceOfTypeID { get; set; }
        /// <summary>
        /// ArmyRoleTypeID is the only nullable type reference, so HIFIS_ArmyRoleTypes may be null
        /// while the other four navigations are required. ArmyRankTypeID has no navigation at all.
        /// </summary>
        public Nullable<short> ArmyRoleTypeID { get; set; }
        public short ArmyRankTypeID { get; set; }
        public short ElementtTypeID { get; set; }
        public short ReasonForDischargeTypeID { get; set; }
        public string IDNumberForConflict { get; set; }
        public string VACCaseWorker { get; set; }
        public string Comments { get; set; }

        [ForeignKey("ArmedConflictID")]
        public virtual HIFIS_ArmedConflictsTypes HIFIS_ArmedConflictsTypes { get; set; }
        [ForeignKey("ArmedForceOfTypeID")]
        public virtual HIFIS_ArmedForceOfTypes HIFIS_ArmedForceOfTypes { get; set; }
        [ForeignKey("ElementtTypeID")]
        public virtual HIFIS_ArmedForcesElementTypes HIFIS_ArmedForcesElementTypes { get; set; }
        [ForeignKey("ArmyRoleTypeID")]
        public virtual HIFIS_ArmyRoleTypes HIFIS_ArmyRoleTypes { get; set; }
        [ForeignKey("ReasonForDischargeTypeID")]
        public virtual HIFIS_ReasonForDischargeVeteransTypes HIFIS_ReasonForDischargeVeteransTypes { get; set; }
        /// <summary>
        /// By Entity Framework convention, the link matches on the entries' ArmyServicePeriodID,
        /// which has the same name as this key.
        /// </summary>
        public virtual ICollection<HIFIS_ArmyServicePeriods_VeternsAttributeTypes> HIFIS_ArmyServicePeriods_VeternsAttributeTypes { get; set; }
    }
}
