/*
 * Converts each of the 24 RuleValidationErrorCodeType values into its XML text, either writing it
 * through an XmlWriter or returning it as a string. In every case the text equals the member name
 * exactly, but both methods spell it out in their own switch rather than sharing one table. Each
 * method throws ArgumentOutOfRangeException for a value without a case.
 */
namespace Rebex.Exchange {
    internal class RuleValidationErrorCodeTypeConverter {
        /// <summary>
        /// Has no fields and no work to do, since both conversions are static.
        /// </summary>
        public RuleValidationErrorCodeTypeConverter() {
        }
        /// <summary>
        /// Writes text content at the writer's current position and starts no element or attribute,
        /// so the caller must open the target node first. For a value without a case it throws
        /// before it calls the writer.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, RuleValidationErrorCodeType value) {
            RuleValidationErrorCodeType item = value;
            switch (item) {
                // The text keeps the member name's casing exactly; ADOperationFailure writes
                // "ADOperationFailure" with "AD" in capitals.
                case RuleValidationErrorCodeType.ADOperationFailure:
                    writer.WriteValue("ADOperationFailure");
                    return;
                case RuleValidationErrorCodeType.ConnectedAccountNotFound:
                    writer.WriteValue("ConnectedAccountNotFound");
                    return;
                case RuleValidationErrorCodeType.CreateWithRuleId:
                    writer.WriteValue("CreateWithRuleId");
                    return;
                case RuleValidationErrorCodeType.EmptyValueFound:
                    writer.WriteValue("EmptyValueFound");
                    return;
                // The cases are not in alphabetical order (EmptyValueFound comes before
                // DuplicatedPriority), but a C# switch on constants gives the same result in any
                // order, so reordering changes nothing.
                case RuleValidationErrorCodeType.DuplicatedPriority:
                    writer.WriteValue("DuplicatedPriority");
                    return;
                // DuplicatedPriority and DuplicatedOperationOnTheSameRule are separate values with
                // separate strings.
                case RuleValidationErrorCodeType.DuplicatedOperationOnTheSameRule:
                    writer.WriteValue("DuplicatedOperationOnTheSameRule");
                    return;
                case RuleValidationErrorCodeType.FolderDoesNotExist:
                    writer.WriteValue("FolderDoesNotExist");
                    return;
                case RuleValidationErrorCodeType.InvalidAddress:
                    writer.WriteValue("InvalidAddress");
                    return;
                case RuleValidationErrorCodeType.InvalidDateRange:
                    writer.WriteValue("InvalidDateRange");
                    return;
                case RuleValidationErrorCodeType.InvalidFolderId:
                    writer.WriteValue("InvalidFolderId");
                    return;
                case RuleValidationErrorCodeType.InvalidSizeRange:
                    writer.WriteValue("InvalidSizeRange");
                    return;
                case RuleValidationErrorCodeType.InvalidValue:
                    writer.WriteValue("InvalidValue");
                    return;
                case RuleValidationErrorCodeType.MessageClassificationNotFound:
                    writer.WriteValue("MessageClassificationNotFound");
                    return;
                case RuleValidationErrorCodeType.MissingAction:
                    writer.WriteValue("MissingAction");
                    return;
                case RuleValidationErrorCodeType.MissingParameter:
                    writer.WriteValue("MissingParameter");
                    return;
                case RuleValidationErrorCodeType.MissingRangeValue:
                    writer.WriteValue("MissingRangeValue");
                    return;
                case RuleValidationErrorCodeType.NotSettable:
                    writer.WriteValue("NotSettable");
                    return;
                case RuleValidationErrorCodeType.RecipientDoesNotExist:
                    writer.WriteValue("RecipientDoesNotExist");
                    return;
                case RuleValidationErrorCodeType.RuleNotFound:
                    writer.WriteValue("RuleNotFound");
                    return;
                case RuleValidationErrorCodeType.SizeLessThanZero:
                    writer.WriteValue("SizeLessThanZero");
                    return;
                case RuleValidationErrorCodeType.StringValueTooBig:
                    writer.WriteValue("StringValueTooBig");
                    return;
                case RuleValidationErrorCodeType.UnsupportedAddress:
                    writer.WriteValue("UnsupportedAddress");
                    return;
                // UnexpectedError comes after UnsupportedAddress here; this ordering has no effect
                // on the output.
                case RuleValidationErrorCodeType.UnexpectedError:
                    writer.WriteValue("UnexpectedError");
                    return;
                case RuleValidationErrorCodeType.UnsupportedRule:
                    writer.WriteValue("UnsupportedRule");
                    return;
                default:
                    // Reached for a value with no case, such as an integer cast to the enum. For
                    // (RuleValidationErrorCodeType)42 the message reads "Argument value '42' is
                    // out of range of valid values.", because an undefined enum value formats as
                    // its number.
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", (object)value));
            }
        }
        /// <summary>
        /// Returns the same 24 strings that Write emits, without a writer. Because it is a separate
        /// switch, a code added to one method and not the other makes the first method accept the
        /// value and the second throw.
        /// </summary>
        public static string ToXmlString(RuleValidationErrorCodeType value) {
            RuleValidationErrorCodeType item = value;
            switch (item) {
                // As in Write, every code returns its member name unchanged; for example,
                // ADOperationFailure returns "ADOperationFailure".
                case RuleValidationErrorCodeType.ADOperationFailure:
                    return "ADOperationFailure";
                case RuleValidationErrorCodeType.ConnectedAccountNotFound:
                    return "ConnectedAccountNotFound";
                case RuleValidationErrorCodeType.CreateWithRuleId:
                    return "CreateWithRuleId";
                case RuleValidationErrorCodeType.EmptyValueFound:
                    return "EmptyValueFound";
                case RuleValidationErrorCodeType.DuplicatedPriority:
                    return "DuplicatedPriority";
                case RuleValidationErrorCodeType.DuplicatedOperationOnTheSameRule:
                    return "DuplicatedOperationOnTheSameRule";
                case RuleValidationErrorCodeType.FolderDoesNotExist:
                    return "FolderDoesNotExist";
                case RuleValidationErrorCodeType.InvalidAddress:
                    return "InvalidAddress";
                case RuleValidationErrorCodeType.InvalidDateRange:
                    return "InvalidDateRange";
                case RuleValidationErrorCodeType.InvalidFolderId:
                    return "InvalidFolderId";
                case RuleValidationErrorCodeType.InvalidSizeRange:
                    return "InvalidSizeRange";
                case RuleValidationErrorCodeType.InvalidValue:
                    return "InvalidValue";
                case RuleValidationErrorCodeType.MessageClassificationNotFound:
                    return "MessageClassificationNotFound";
                case RuleValidationErrorCodeType.MissingAction:
                    return "MissingAction";
                case RuleValidationErrorCodeType.MissingParameter:
                    return "MissingParameter";
                case RuleValidationErrorCodeType.MissingRangeValue:
                    return "MissingRangeValue";
                case RuleValidationErrorCodeType.NotSettable:
                    return "NotSettable";
                case RuleValidationErrorCodeType.RecipientDoesNotExist:
                    return "RecipientDoesNotExist";
                case RuleValidationErrorCodeType.RuleNotFound:
                    return "RuleNotFound";
                case RuleValidationErrorCodeType.SizeLessThanZero:
                    return "SizeLessThanZero";
                case RuleValidationErrorCodeType.StringValueTooBig:
                    return "StringValueTooBig";
                case RuleValidationErrorCodeType.UnsupportedAddress:
                    return "UnsupportedAddress";
                case RuleValidationErrorCodeType.UnexpectedError:
                    return "UnexpectedError";
                case RuleValidationErrorCodeType.UnsupportedRule:
                    return "UnsupportedRule";
                default:
                    // Fails the same way as Write for an unhandled value, so callers see one
                    // exception type from either method.
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", (object)value));
            }
        }
    }
}
