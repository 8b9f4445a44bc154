using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using HIFIS.CONTRACTS.WCFContracts.HelperClasses;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Class contains a type of Housing Continuum
    /// </summary>
    [DataContract]
    public class Continuum : BaseDataContract
    {
        /// <summary>
        /// Summary for default constructor
        /// </summary>
        public Continuum()
        {
            // Starts non-null so callers can set Type's fields directly on a new instance.
            // DataContractSerializer skips constructors, so a received Continuum has a null Type
            // if the payload omits it. Categories gets no starting value here.
            Type = new ContinuumType();
        }

        /// <summary>
        /// ID of housing continuum
        /// </summary>
        [DataMember]
        public int ContinuumID { get; set; }

        /// <summary>
        /// ID of the organization that the continuum belonged to
        /// </summary>
        [DataMember]
        public int OwnerOrganizationID { get; set; }

        /// <summary>
        /// Name of housing continuum
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Collection of housing continuum catetory <see cref="ContinuumCategory"/>
        /// </summary>
        [DataMember]
        public List<ContinuumCategory> Categories { get; set; }

        /// <summary>
        /// Type of the continuum <see cref="ContinuumType"/>
        /// </summary>
        [DataMember]
        public ContinuumType Type { get; set; }
    }
}
