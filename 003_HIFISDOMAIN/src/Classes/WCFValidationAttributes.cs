/*
 * Data-annotation validators for WCF data contracts that check like the framework's Range,
 * Required, RegularExpression and StringLength attributes but report a stored search key instead
 * of a formatted message. Validator puts the result of FormatErrorMessage into each
 * ValidationResult, so these keys become the ErrorMessage strings that
 * DataObjectValidator.TryValidate copies into ValidationMessages.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.ENUMS;
using System;
using System.ComponentModel.DataAnnotations;
using System.ServiceModel.Dispatcher;

namespace HIFIS.DOMAIN.Classes
{
    /// <summary>
    /// Overrides the RangeAttribute's FormatErrorMessage to output our language key
    /// </summary>
    public class WCFRangeValidator : RangeAttribute
    {
        private string _searchKey;

        /// <summary>
        /// The three constructors mirror RangeAttribute's double, int and type-with-string-bounds
        /// overloads; only the bounds go to the base, and the key is kept apart.
        /// </summary>
        public WCFRangeValidator(string SearchKey, double min, double max) : base(min, max)
        {
            _searchKey = SearchKey;
        }

        public WCFRangeValidator(string SearchKey, Type type, string min, string max) : base(type, min, max)
        {
            _searchKey = SearchKey;
        }

        public WCFRangeValidator(string SearchKey, int min, int max) : base(min, max)
        {
            _searchKey = SearchKey;
        }

        /// <summary>
        /// The property name is ignored, so every failure of this attribute gives the same key,
        /// whether the value is below the minimum or above the maximum.
        /// </summary>
        public override string FormatErrorMessage(string name)
        {
            return _searchKey;
        }
    }

    /// <summary>
    /// Overrides the RequiredAttribute's FormatErrorMessage to output our language key
    /// </summary>
    public class WCFRequiredAttribute : RequiredAttribute
    {
        private string _searchKey;

        public WCFRequiredAttribute(string SearchKey)
        {
            _searchKey = SearchKey;
        }

        /// <summary>
        /// The base class still decides what counts as missing, such as null, so only the reported
        /// message changes.
        /// </summary>
        public override string FormatErrorMessage(string name)
        {
            return _searchKey;
        }
    }

    /// <summary>
    /// Overrides the RegularExpressionAttribute's FormatErrorMessage to output our language key
    /// </summary>
    public class WCFRegularExpressionAttribute : RegularExpressionAttribute
    {
        private string _searchKey;

        public WCFRegularExpressionAttribute(string SearchKey, string pattern) : base(pattern)
        {
            _searchKey = SearchKey;
        }

        public override string FormatErrorMessage(string name)
        {
            return _searchKey;
        }
    }

    /// <summary>
    /// Overrides the StringLengthAttribute's FormatErrorMessage to output our language key
    /// </summary>
    public class WCFStringLengthAttribute : StringLengthAttribute
    {
        private string _searchKey;

        public WCFStringLengthAttribute(string SearchKey, int MaximumLength) : base(MaximumLength)
        {
            _searchKey = SearchKey;
        }

        public override string FormatErrorMessage(string name)
        {
            return _searchKey;
        }
    }
}
