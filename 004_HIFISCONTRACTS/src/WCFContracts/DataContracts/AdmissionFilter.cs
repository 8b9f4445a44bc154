/*
 * Carries an optional start and end date across the service boundary, and both are null when the
 * object is built with its constructor.
 */
using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class AdmissionFilter
    {
        public AdmissionFilter()
        {
            this.DateStart = null;
            this.DateEnd = null;
        }
        [DataMember()]
        public Nullable<DateTime> DateStart { get; set; }
        [DataMember()]
        public Nullable<DateTime> DateEnd { get; set; }
    }
}
