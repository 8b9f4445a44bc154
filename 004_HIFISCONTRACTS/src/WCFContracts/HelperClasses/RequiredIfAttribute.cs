using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using HIFIS.ENUMS.Labels;

namespace HIFIS.CONTRACTS.WCFContracts.HelperClasses
{
    /// <summary>
    /// Requires the property to have a value when the condition holds on the validated object.
    /// The condition is written over the object's properties and literals with ==, !=, &amp;&amp;, || and parentheses,
    /// e.g. "(CountryOfBirth == UnitedStates || CountryOfBirth == Canada)".
    /// The error message is the Labels text of the message key.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class RequiredIfAttribute : ValidationAttribute
    {
        public string Condition { get; private set; }

        public string MessageKey { get; private set; }

        public RequiredIfAttribute(string condition, string messageKey)
        {
            Condition = condition;
            MessageKey = messageKey;
        }

        public override bool RequiresValidationContext { get { return true; } }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (validationContext == null || validationContext.ObjectInstance == null)
                return ValidationResult.Success;

            if (!new ConditionEvaluator(Condition, validationContext.ObjectInstance).Evaluate())
                return ValidationResult.Success;

            if (value == null || (value is string && string.IsNullOrWhiteSpace((string)value)))
            {
                string[] members = validationContext.MemberName != null ? new[] { validationContext.MemberName } : null;
                return new ValidationResult(FormatErrorMessage(validationContext.DisplayName), members);
            }

            return ValidationResult.Success;
        }

        public override string FormatErrorMessage(string name)
        {
            return Labels.ResourceManager.GetString(MessageKey, Labels.Culture) ?? MessageKey;
        }

        /// <summary>
        /// Evaluates a condition: or-expression := and-expression { "||" and-expression };
        /// and-expression := comparison { "&amp;&amp;" comparison }; comparison := operand [ ("==" | "!=") operand ];
        /// operand := "(" or-expression ")" | "!" operand | property name | literal (number, 'string', "string", true, false, null).
        /// </summary>
        private class ConditionEvaluator
        {
            private readonly List<string> tokens = new List<string>();
            private readonly object instance;
            private int position;

            public ConditionEvaluator(string condition, object instance)
            {
                this.instance = instance;
                Tokenize(condition ?? string.Empty);
            }

            public bool Evaluate()
            {
                if (tokens.Count == 0)
                    return false;
                object result = ParseOr();
                if (position < tokens.Count)
                    throw new FormatException("Unexpected '" + tokens[position] + "' in condition.");
                return IsTrue(result);
            }

            private void Tokenize(string text)
            {
                int i = 0;
                while (i < text.Length)
                {
                    char c = text[i];
                    if (char.IsWhiteSpace(c))
                    {
                        i++;
                    }
                    else if (i + 1 < text.Length && (text.Substring(i, 2) == "==" || text.Substring(i, 2) == "!=" || text.Substring(i, 2) == "&&" || text.Substring(i, 2) == "||"))
                    {
                        tokens.Add(text.Substring(i, 2));
                        i += 2;
                    }
                    else if (c == '(' || c == ')' || c == '!')
                    {
                        tokens.Add(c.ToString());
                        i++;
                    }
                    else if (c == '"' || c == '\'')
                    {
                        int end = text.IndexOf(c, i + 1);
                        if (end < 0)
                            throw new FormatException("Unterminated string in condition.");
                        tokens.Add(text.Substring(i, end - i + 1));
                        i = end + 1;
                    }
                    else
                    {
                        int start = i;
                        while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_' || text[i] == '.' || text[i] == '-'))
                            i++;
                        if (i == start)
                            throw new FormatException("Unexpected '" + c + "' in condition.");
                        tokens.Add(text.Substring(start, i - start));
                    }
                }
            }

            private string Peek()
            {
                return position < tokens.Count ? tokens[position] : null;
            }

            private string Next()
            {
                if (position >= tokens.Count)
                    throw new FormatException("Unexpected end of condition.");
                return tokens[position++];
            }

            private object ParseOr()
            {
                object left = ParseAnd();
                while (Peek() == "||")
                {
                    Next();
                    object right = ParseAnd();
                    left = IsTrue(left) || IsTrue(right);
                }
                return left;
            }

            private object ParseAnd()
            {
                object left = ParseComparison();
                while (Peek() == "&&")
                {
                    Next();
                    object right = ParseComparison();
                    left = IsTrue(left) && IsTrue(right);
                }
                return left;
            }

            private object ParseComparison()
            {
                object left = ParseOperand();
                while (Peek() == "==" || Peek() == "!=")
                {
                    bool equal = Next() == "==";
                    object right = ParseOperand();
                    left = AreEqual(left, right) == equal;
                }
                return left;
            }

            private object ParseOperand()
            {
                string token = Next();
                if (token == "(")
                {
                    object value = ParseOr();
                    if (Next() != ")")
                        throw new FormatException("Missing ')' in condition.");
                    return value;
                }
                if (token == "!")
                    return !IsTrue(ParseOperand());
                if (token.Length >= 2 && (token[0] == '"' || token[0] == '\''))
                    return token.Substring(1, token.Length - 2);
                if (token == "true")
                    return true;
                if (token == "false")
                    return false;
                if (token == "null")
                    return null;
                decimal number;
                if (decimal.TryParse(token, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                    return number;
                return PropertyValue(token);
            }

            private object PropertyValue(string name)
            {
                object target = instance;
                foreach (string part in name.Split('.'))
                {
                    if (target == null)
                        return null;
                    var property = target.GetType().GetProperty(part);
                    if (property == null)
                        throw new FormatException("Unknown property '" + part + "' in condition.");
                    target = property.GetValue(target, null);
                }
                return target;
            }

            private static bool IsTrue(object value)
            {
                return value is bool && (bool)value;
            }

            private static bool AreEqual(object left, object right)
            {
                if (left == null || right == null)
                    return left == null && right == null;
                if (IsNumber(left) && IsNumber(right))
                    return Convert.ToDecimal(left, CultureInfo.InvariantCulture) == Convert.ToDecimal(right, CultureInfo.InvariantCulture);
                if (left is bool || right is bool)
                    return left is bool && right is bool && (bool)left == (bool)right;
                return string.Equals(Convert.ToString(left, CultureInfo.InvariantCulture), Convert.ToString(right, CultureInfo.InvariantCulture), StringComparison.Ordinal);
            }

            private static bool IsNumber(object value)
            {
                return value is byte || value is sbyte || value is short || value is ushort || value is int || value is uint
                    || value is long || value is ulong || value is float || value is double || value is decimal || value is Enum;
            }
        }
    }
}
