/*
 * Maps each of the twenty-four RuleValidationErrorCode members to XML text, writing it through an
 * XmlWriter or returning it as a string. Twenty-three literals equal their member names.
 * AdOperationFailure is the exception: it becomes "ADOperationFailure" with an upper-case prefix,
 * so ToString on the enum cannot stand in for these switches. The two methods list the members in
 * the same order with the same spellings. Adding a member means adding a case to both, or one path
 * will throw ArgumentOutOfRangeException where the other succeeds.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Internal
{
	/// <summary>
	/// Has no fields; both methods are static and depend only on their arguments, so no
	/// construction or call order is involved.
	/// </summary>
	internal class RuleValidationErrorCodeSerializer
	{
        /// <summary>
        /// Writes the literal as content of the element or attribute the caller has already opened
        /// on the writer. Nothing else is written, and the writer's position after the call is just
        /// past that text.
        /// </summary>
        public static void Write(XmlWriter writer, RuleValidationErrorCode value)
        {
            switch (value) {
            // The member is spelled "Ad", but the emitted text starts with upper-case "AD". For
            // example, this value yields "ADOperationFailure", while ToString would give
            // "AdOperationFailure".
            case RuleValidationErrorCode.AdOperationFailure:
                writer.WriteValue("ADOperationFailure");
                return;
            case RuleValidationErrorCode.ConnectedAccountNotFound:
                writer.WriteValue("ConnectedAccountNotFound");
                return;
            case RuleValidationErrorCode.CreateWithRuleId:
                writer.WriteValue("CreateWithRuleId");
                return;
            case RuleValidationErrorCode.EmptyValueFound:
                writer.WriteValue("EmptyValueFound");
                return;
            case RuleValidationErrorCode.DuplicatedPriority:
                writer.WriteValue("DuplicatedPriority");
                return;
            case RuleValidationErrorCode.DuplicatedOperationOnTheSameRule:
                writer.WriteValue("DuplicatedOperationOnTheSameRule");
                return;
            case RuleValidationErrorCode.FolderDoesNotExist:
                writer.WriteValue("FolderDoesNotExist");
                return;
            case RuleValidationErrorCode.InvalidAddress:
                writer.WriteValue("InvalidAddress");
                return;
            case RuleValidationErrorCode.InvalidDateRange:
                writer.WriteValue("InvalidDateRange");
                return;
            case RuleValidationErrorCode.InvalidFolderId:
                writer.WriteValue("InvalidFolderId");
                return;
            case RuleValidationErrorCode.InvalidSizeRange:
                writer.WriteValue("InvalidSizeRange");
                return;
            case RuleValidationErrorCode.InvalidValue:
                writer.WriteValue("InvalidValue");
                return;
            case RuleValidationErrorCode.MessageClassificationNotFound:
                writer.WriteValue("MessageClassificationNotFound");
                return;
            case RuleValidationErrorCode.MissingAction:
                writer.WriteValue("MissingAction");
                return;
            case RuleValidationErrorCode.MissingParameter:
                writer.WriteValue("MissingParameter");
                return;
            case RuleValidationErrorCode.MissingRangeValue:
                writer.WriteValue("MissingRangeValue");
                return;
            case RuleValidationErrorCode.NotSettable:
                writer.WriteValue("NotSettable");
                return;
            case RuleValidationErrorCode.RecipientDoesNotExist:
                writer.WriteValue("RecipientDoesNotExist");
                return;
            case RuleValidationErrorCode.RuleNotFound:
                writer.WriteValue("RuleNotFound");
                return;
            // Like the other literals apart from the first, this is the member name unchanged.
            case RuleValidationErrorCode.SizeLessThanZero:
                writer.WriteValue("SizeLessThanZero");
                return;
            case RuleValidationErrorCode.StringValueTooBig:
                writer.WriteValue("StringValueTooBig");
                return;
            case RuleValidationErrorCode.UnsupportedAddress:
                writer.WriteValue("UnsupportedAddress");
                return;
            case RuleValidationErrorCode.UnexpectedError:
                writer.WriteValue("UnexpectedError");
                return;
            case RuleValidationErrorCode.UnsupportedRule:
                writer.WriteValue("UnsupportedRule");
                return;
            // Reached by any value with no named case, such as an integer cast to the enum. The
            // exception is thrown before anything is written, and its message includes the
            // offending value.
            default:
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the same literal Write would emit for each of the twenty-four members, without
        /// any writer. A mismatch between the two switches would make the same value serialize
        /// differently depending on which method the caller uses.
        /// </summary>
        public static string ToXmlString(RuleValidationErrorCode value)
        {
            switch (value) {
            // Must keep the upper-case "AD" prefix to match what Write emits for this member.
            case RuleValidationErrorCode.AdOperationFailure:
                return "ADOperationFailure";
            case RuleValidationErrorCode.ConnectedAccountNotFound:
                return "ConnectedAccountNotFound";
            case RuleValidationErrorCode.CreateWithRuleId:
                return "CreateWithRuleId";
            case RuleValidationErrorCode.EmptyValueFound:
                return "EmptyValueFound";
            case RuleValidationErrorCode.DuplicatedPriority:
                return "DuplicatedPriority";
            case RuleValidationErrorCode.DuplicatedOperationOnTheSameRule:
                return "DuplicatedOperationOnTheSameRule";
            case RuleValidationErrorCode.FolderDoesNotExist:
                return "FolderDoesNotExist";
            case RuleValidationErrorCode.InvalidAddress:
                return "InvalidAddress";
            case RuleValidationErrorCode.InvalidDateRange:
                return "InvalidDateRange";
            case RuleValidationErrorCode.InvalidFolderId:
                return "InvalidFolderId";
            case RuleValidationErrorCode.InvalidSizeRange:
                return "InvalidSizeRange";
            case RuleValidationErrorCode.InvalidValue:
                return "InvalidValue";
            case RuleValidationErrorCode.MessageClassificationNotFound:
                return "MessageClassificationNotFound";
            case RuleValidationErrorCode.MissingAction:
                return "MissingAction";
            case RuleValidationErrorCode.MissingParameter:
                return "MissingParameter";
            case RuleValidationErrorCode.MissingRangeValue:
                return "MissingRangeValue";
            case RuleValidationErrorCode.NotSettable:
                return "NotSettable";
            case RuleValidationErrorCode.RecipientDoesNotExist:
                return "RecipientDoesNotExist";
            case RuleValidationErrorCode.RuleNotFound:
                return "RuleNotFound";
            case RuleValidationErrorCode.SizeLessThanZero:
                return "SizeLessThanZero";
            case RuleValidationErrorCode.StringValueTooBig:
                return "StringValueTooBig";
            case RuleValidationErrorCode.UnsupportedAddress:
                return "UnsupportedAddress";
            case RuleValidationErrorCode.UnexpectedError:
                return "UnexpectedError";
            case RuleValidationErrorCode.UnsupportedRule:
                return "UnsupportedRule";
            // Values outside the twenty-four cases throw here, under the same rule as Write.
            default:
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
	}
}
