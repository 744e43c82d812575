/*
 * Turns a text value into the matching RuleValidationErrorCodeType member through one static Parse
 * method, which keeps no state between calls. Each label is compared with exact, case-sensitive
 * equality and returns the member of the same spelling. Any other input, null included, throws
 * InvalidOperationException instead of returning a default code.
 */
namespace Rebex.Net.Ews
{
    using System;

    /// <summary>
    /// Has no fields, so Parse can be called in any order with no setup.
    /// </summary>
    internal class RuleValidationErrorCodeTypeParser
    {
        /// <summary>
        /// Returns the member whose name equals value exactly, for example "RuleNotFound" returns
        /// RuleValidationErrorCodeType.RuleNotFound, and throws for anything else; it never returns
        /// a fallback code.
        /// </summary>
        public static RuleValidationErrorCodeType Parse(string value)
        {
            // The string switch uses ordinal equality, so "rulenotfound" or a value with
            // surrounding spaces goes to default, and so does a null value.
            switch (value)
            {
                case "ADOperationFailure":
                    return RuleValidationErrorCodeType.ADOperationFailure;
                case "ConnectedAccountNotFound":
                    return RuleValidationErrorCodeType.ConnectedAccountNotFound;
                case "CreateWithRuleId":
                    return RuleValidationErrorCodeType.CreateWithRuleId;
                case "EmptyValueFound":
                    return RuleValidationErrorCodeType.EmptyValueFound;
                // The two "Duplicated" labels are compared as whole strings, so
                // "DuplicatedPriority" and "DuplicatedOperationOnTheSameRule" never match each
                // other, and a shortened "Duplicated" matches neither and throws.
                case "DuplicatedPriority":
                    return RuleValidationErrorCodeType.DuplicatedPriority;
                case "DuplicatedOperationOnTheSameRule":
                    return RuleValidationErrorCodeType.DuplicatedOperationOnTheSameRule;
                case "FolderDoesNotExist":
                    return RuleValidationErrorCodeType.FolderDoesNotExist;
                case "InvalidAddress":
                    return RuleValidationErrorCodeType.InvalidAddress;
                case "InvalidDateRange":
                    return RuleValidationErrorCodeType.InvalidDateRange;
                case "InvalidFolderId":
                    return RuleValidationErrorCodeType.InvalidFolderId;
                case "InvalidSizeRange":
                    return RuleValidationErrorCodeType.InvalidSizeRange;
                case "InvalidValue":
                    return RuleValidationErrorCodeType.InvalidValue;
                case "MessageClassificationNotFound":
                    return RuleValidationErrorCodeType.MessageClassificationNotFound;
                case "MissingAction":
                    return RuleValidationErrorCodeType.MissingAction;
                case "MissingParameter":
                    return RuleValidationErrorCodeType.MissingParameter;
                case "MissingRangeValue":
                    return RuleValidationErrorCodeType.MissingRangeValue;
                case "NotSettable":
                    return RuleValidationErrorCodeType.NotSettable;
                case "RecipientDoesNotExist":
                    return RuleValidationErrorCodeType.RecipientDoesNotExist;
                case "RuleNotFound":
                    return RuleValidationErrorCodeType.RuleNotFound;
                case "SizeLessThanZero":
                    return RuleValidationErrorCodeType.SizeLessThanZero;
                case "StringValueTooBig":
                    return RuleValidationErrorCodeType.StringValueTooBig;
                case "UnsupportedAddress":
                    return RuleValidationErrorCodeType.UnsupportedAddress;
                case "UnexpectedError":
                    return RuleValidationErrorCodeType.UnexpectedError;
                case "UnsupportedRule":
                    return RuleValidationErrorCodeType.UnsupportedRule;
                // An unlisted code ends up here, so a new code must get its own case before it can
                // be parsed.
                default:
                    // The message includes the rejected value and the target type name.
                    throw new System.InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'RuleValidationErrorCodeType'.", value));
            }
        }
    }
}
