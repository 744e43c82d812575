/*
 * Maps each of twenty-four rule validation error code strings to the RuleValidationErrorCodeType
 * member with the same name. Any other input, including null and the empty string, throws
 * InvalidOperationException.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class RuleValidationErrorCodeTypeParser
    {
        /// <summary>
        /// Each case compares the whole string with ordinal equality and returns at once, so order
        /// is irrelevant and partial names such as "Invalid" match nothing. Leading acronyms keep
        /// their casing: "ADOperationFailure" is accepted, "AdOperationFailure" is not. Unknown
        /// codes throw rather than map to UnexpectedError, so a caller that must tolerate new codes
        /// has to catch InvalidOperationException itself.
        /// </summary>
        public static RuleValidationErrorCodeType Parse(string p0) { switch (p0) { case "ADOperationFailure": return RuleValidationErrorCodeType.ADOperationFailure; case "ConnectedAccountNotFound": return RuleValidationErrorCodeType.ConnectedAccountNotFound; case "CreateWithRuleId": return RuleValidationErrorCodeType.CreateWithRuleId; case "EmptyValueFound": return RuleValidationErrorCodeType.EmptyValueFound; case "DuplicatedPriority": return RuleValidationErrorCodeType.DuplicatedPriority; case "DuplicatedOperationOnTheSameRule": return RuleValidationErrorCodeType.DuplicatedOperationOnTheSameRule; case "FolderDoesNotExist": return RuleValidationErrorCodeType.FolderDoesNotExist; case "InvalidAddress": return RuleValidationErrorCodeType.InvalidAddress; case "InvalidDateRange": return RuleValidationErrorCodeType.InvalidDateRange; case "InvalidFolderId": return RuleValidationErrorCodeType.InvalidFolderId; case "InvalidSizeRange": return RuleValidationErrorCodeType.InvalidSizeRange; case "InvalidValue": return RuleValidationErrorCodeType.InvalidValue; case "MessageClassificationNotFound": return RuleValidationErrorCodeType.MessageClassificationNotFound; case "MissingAction": return RuleValidationErrorCodeType.MissingAction; case "MissingParameter": return RuleValidationErrorCodeType.MissingParameter; case "MissingRangeValue": return RuleValidationErrorCodeType.MissingRangeValue; case "NotSettable": return RuleValidationErrorCodeType.NotSettable; case "RecipientDoesNotExist": return RuleValidationErrorCodeType.RecipientDoesNotExist; case "RuleNotFound": return RuleValidationErrorCodeType.RuleNotFound; case "SizeLessThanZero": return RuleValidationErrorCodeType.SizeLessThanZero; case "StringValueTooBig": return RuleValidationErrorCodeType.StringValueTooBig; case "UnsupportedAddress": return RuleValidationErrorCodeType.UnsupportedAddress; case "UnexpectedError": return RuleValidationErrorCodeType.UnexpectedError; case "UnsupportedRule": return RuleValidationErrorCodeType.UnsupportedRule; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'RuleValidationErrorCodeType\'.", p0)); }
    }
}
