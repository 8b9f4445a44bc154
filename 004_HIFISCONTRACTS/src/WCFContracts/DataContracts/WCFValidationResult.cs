using System.Collections.Generic;
using System.Runtime.Serialization;
using HIFIS.ENUMS.CommonClasses;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Result of an insert, update or remove: a result code, the validation messages (label keys or texts),
    /// the ID of the object written and, where an operation returns one, a result value (a primitive or one of the known types).
    /// </summary>
    [DataContract]
    [KnownType(typeof(ClientHousingHistory))]
    [KnownType(typeof(Diversion))]
    [KnownType(typeof(ScoreSummary))]
    [KnownType(typeof(VATScoreSummary))]
    [KnownType(typeof(Report))]
    [KnownType(typeof(Parameters))]
    public class WCFValidationResult
    {
        public WCFValidationResult()
            : this(false)
        {
        }

        /// <param name="validationResults">true when the result starts as failed (it has validation results to report), false when it starts as a success</param>
        public WCFValidationResult(bool validationResults)
        {
            ValidationMessages = new List<string>();
            ValidationResultCode = validationResults ? ValidationResultCode.Failed : ValidationResultCode.Success;
        }

        [DataMember]
        public ValidationResultCode ValidationResultCode { get; set; }

        [DataMember]
        public List<string> ValidationMessages { get; set; }

        [DataMember]
        public object ObjectID { get; set; }

        [DataMember]
        public object Result { get; set; }

        [DataMember]
        public byte[] NewRowVersion { get; set; }

        [DataMember]
        public bool HasSucceeded { get; set; }

        /// <summary>
        /// True unless the result code is an error (success and warnings are not errors).
        /// </summary>
        public bool Success
        {
            get { return ValidationResultCode >= ValidationResultCode.Success; }
        }
    }
}
