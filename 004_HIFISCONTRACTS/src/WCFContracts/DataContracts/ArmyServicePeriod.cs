/*
 * Serializable data contract for one period of military service held by a client: its dates,
 * conflict, force, role, discharge reason, element and rank, plus free-text notes and a list of
 * attribute codes. Most lookups travel as an ID paired with a separate name field for display.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ArmyServicePeriod : BaseDataContract
    {
        [DataMember]
        public int ArmyServicePeriodID { get; set; }

        [DataMember]
        public int ClientID { get; set; }

        [DataMember]
        public DateTime DateStart { get; set; }

        /// <summary>
        /// DateEnd is not nullable, unlike the optional end dates elsewhere, so an unset end is
        /// sent as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime DateEnd { get; set; }

        /// <summary>
        /// Nothing in this class keeps an ID and its paired name consistent; both are set and sent
        /// independently.
        /// </summary>
        [DataMember]
        public short ArmedConflictID { get; set; }
        [DataMember]
        public string ArmedConflictName { get; set; }

        [DataMember]
        public short ArmedForceOfTypeID { get; set; }
        [DataMember]
        public string ArmedForceOfTypeName { get; set; }
        
        /// <summary>
        /// This is the only nullable lookup ID here, so a period can have no role while the other
        /// non-nullable IDs default to 0 when unset.
        /// </summary>
        [DataMember]
        public short? ArmyRoleTypeID { get; set; }
        [DataMember]
        public string ArmyRoleTypeName { get; set; }

        [DataMember]
        public short ReasonForDischargeTypeID { get; set; }
        [DataMember]
        public string ReasonForDischargeTypeName { get; set; }

        [DataMember]
        public short ElementTypeID { get; set; }
        [DataMember]
        public string ElementTypeName { get; set; }

        [DataMember]
        public string IDNumberForConflict { get; set; }
        
        [DataMember]
        public string VACCaseWorker { get; set; }

        /// <summary>
        /// Attributes is not initialized, so it stays null until a caller assigns it.
        /// </summary>
        [DataMember]
        public List<short> Attributes { get; set; } 

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public short ArmyRankID { get; set; }
    }
}
