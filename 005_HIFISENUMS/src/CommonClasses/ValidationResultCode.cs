/*
 * Validation outcome codes where zero and its many aliases mean success, 1 means warning, and each
 * negative value marks a distinct kind of failure.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum ValidationResultCode
    {
        Failed = -1,
        Success = 0,
        Warning = 1,
        Warnings = Warning,
        /// <summary>
        /// Aliases share the value 0, so ToString on a success result may return any one of these
        /// names rather than Success.
        /// </summary>
        OK = Success,
        Ok = Success,
        Successful = Success,
        SuccessfullyCompleted = Success,
        RecordSaved = Success,
        CommittedToDatabaseWithNoWarnings = Success,
        NoError = Success,
        Valid = Success,
        Correct = Success,
        Failure = Failed,
        /// <summary>
        /// Error is -2 and Failed is -1, so the two do not compare equal.
        /// </summary>
        Error = -2,
        DataErrors = -3,
        BusinessRuleError = -4,
        BusinessRulesErrors = BusinessRuleError,
        SystemFailure = -5,
        ErrorExceptionThrown = -6,
        Exception = ErrorExceptionThrown,
        Serious_Error = -7,
        DevLogicError = -8,
        InsertError = -9,
        Invalid = -10,
        InvalidIdProvided = -11,
        NotImplemented = -12,
        UnableToDeleteItem = -13,
        BedConflict = -14,
        Custom = -15,
        Unknown = -16
    }
}
