using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using System.Runtime.Serialization;

/// <summary>
/// Declaration of WCF Data Contracts
/// </summary>
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    ///
    /// CaseFilter extends the BaseFilters with case specific criteria
    /// Declaration of DataContract using Standard C# class syntax
    /// Used in passing all Filter-able information into the WCF from the Business Layers
    /// 

    [DataContract]
    public class CaseFilter : BaseFilters
    {
        /// <summary>
        /// The constructor does not run on deserialization, so a filter received over WCF can still
        /// have null lists.
        /// </summary>
        public CaseFilter()
        {
            DesiredOutcomeTypeIDs = new List<short>();
            // FilterByStatusTypeID (single, nullable) and StatusTypeIDs (list) sit side by side;
            // which one wins is decided by the consumer, not here.
            StatusTypeIDs = new List<short>();
        }

        /// <summary>
        /// status name (e.g. open, closed, all)
        /// </summary>
        [DataMember]
        public short? FilterByStatusTypeID { get; set; }

        /// <summary>
        /// List of case status IDs (e.g. open/closed)
        /// </summary>
        [DataMember]
        public List<short> StatusTypeIDs { get; set; }

        /// <summary>
        /// List of case desired outcome IDs 
        /// </summary>
        [DataMember]
        public List<short> DesiredOutcomeTypeIDs { get; set; }

        /// <summary>
        /// whether this case is past it's target date
        /// </summary>
        [DataMember]
        public bool PastTargetDate { get; set; }

        /// <summary>
        /// whether this case is up-coming it's target date
        /// </summary>
        [DataMember]
        public bool UpcomingTargetDate { get; set; } 
    }
}
