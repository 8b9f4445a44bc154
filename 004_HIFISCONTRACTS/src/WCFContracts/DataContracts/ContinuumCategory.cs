using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using HIFIS.CONTRACTS.WCFContracts.HelperClasses;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Class contains a category of HousingContinuum category
    /// </summary>
    [DataContract]
    public class ContinuumCategory : BaseDataContract
    {
        /// <summary>
        /// ID of housing continuum catetory
        /// </summary>
        [DataMember]
        public int ContinuumCategoryID { get; set; }

        /// <summary>
        /// ID of housing continuum parent catetory
        /// </summary>
        [DataMember]
        public int? RollupID { get; set; }

        /// <summary>
        /// ID of the continuum that the category belonged to
        /// </summary>
        [DataMember]
        public int ContinuumID { get; set; }

        /// <summary>
        /// Name of housing continuum catetory
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Sequence of Housing type in Housing Continuum <br /><b>Default:</b> 0
        /// </summary>
        [DataMember]
        public short Sequence { get; set; }

        /// <summary>
        /// A list of Housing type from different Organizations which is the member of the Housing Continuum 
        /// </summary>
        [DataMember]
        public List<short> SelectedHousingTypes {get; set; }

        /// <summary>
        /// Dictionary of one Organization’s Housing type. Dictionary key is Housing Type ID and Dictionary value is Housing Type Name. without short name
        /// </summary>
        [DataMember]
        public Dictionary<short,string> HousingTypes { get; set; }
    }
}
