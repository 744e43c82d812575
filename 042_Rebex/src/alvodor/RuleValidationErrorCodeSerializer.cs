/*
 * Converts each of the 24 named members of pgtpe into a fixed error-code token. WriteValue writes
 * the token to an XmlWriter, and ToValueString returns it. The two switches repeat one table in
 * the same order and must stay in step. There is no fallback token: a value without a case throws
 * ArgumentOutOfRangeException rather than being reported as any code listed here.
 */
using System;
namespace alvodor
{
    using System.Xml;
    using System.CodeDom.Compiler;
    class RuleValidationErrorCodeSerializer
    {
        /// <summary>
        /// Writes the code as text where the writer is currently positioned; for instance,
        /// pgtpe.edujt writes DuplicatedPriority. An unmatched value throws before the writer is
        /// used.
        /// </summary>
        public static void WriteValue(XmlWriter writer, pgtpe value)
        {
            switch (value)
            {
                // The literal keeps the acronym in capitals, so oqxvq writes ADOperationFailure.
                // Any change to spelling or casing here changes the emitted text.
                case pgtpe.oqxvq:
                    writer.WriteValue("ADOperationFailure");
                    break;
                case pgtpe.wukpl:
                    writer.WriteValue("ConnectedAccountNotFound");
                    break;
                case pgtpe.busfg:
                    writer.WriteValue("CreateWithRuleId");
                    break;
                case pgtpe.ucdaw:
                    writer.WriteValue("EmptyValueFound");
                    break;
                case pgtpe.edujt:
                    writer.WriteValue("DuplicatedPriority");
                    break;
                // ahjol writes DuplicatedOperationOnTheSameRule. It is a separate member from
                // edujt, and the two share only the leading word.
                case pgtpe.ahjol:
                    writer.WriteValue("DuplicatedOperationOnTheSameRule");
                    break;
                case pgtpe.qlgjf:
                    writer.WriteValue("FolderDoesNotExist");
                    break;
                case pgtpe.jdvka:
                    writer.WriteValue("InvalidAddress");
                    break;
                case pgtpe.tvohu:
                    writer.WriteValue("InvalidDateRange");
                    break;
                case pgtpe.ufjiw:
                    writer.WriteValue("InvalidFolderId");
                    break;
                case pgtpe.wjnsw:
                    writer.WriteValue("InvalidSizeRange");
                    break;
                case pgtpe.pndpu:
                    writer.WriteValue("InvalidValue");
                    break;
                case pgtpe.hldtm:
                    writer.WriteValue("MessageClassificationNotFound");
                    break;
                case pgtpe.wddwn:
                    writer.WriteValue("MissingAction");
                    break;
                case pgtpe.bqvmm:
                    writer.WriteValue("MissingParameter");
                    break;
                case pgtpe.vwzbo:
                    writer.WriteValue("MissingRangeValue");
                    break;
                case pgtpe.qvqgg:
                    writer.WriteValue("NotSettable");
                    break;
                case pgtpe.haidz:
                    writer.WriteValue("RecipientDoesNotExist");
                    break;
                case pgtpe.avjjz:
                    writer.WriteValue("RuleNotFound");
                    break;
                case pgtpe.heyzp:
                    writer.WriteValue("SizeLessThanZero");
                    break;
                case pgtpe.vnvzf:
                    writer.WriteValue("StringValueTooBig");
                    break;
                case pgtpe.nkycv:
                    writer.WriteValue("UnsupportedAddress");
                    break;
                // fpcwd maps to UnexpectedError like any other member. It is not a catch-all:
                // values without a case go to the default branch and throw.
                case pgtpe.fpcwd:
                    writer.WriteValue("UnexpectedError");
                    break;
                case pgtpe.fkfzq:
                    writer.WriteValue("UnsupportedRule");
                    break;
                // The exception names the parameter value and takes its message from bhyyi.koaov,
                // given the template and the rejected value.
                default:
                    throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the code WriteValue would write, such as "SizeLessThanZero" for pgtpe.heyzp. It
        /// never returns null for an accepted member.
        /// </summary>
        public static string ToValueString(pgtpe value)
        {
            switch (value)
            {
                case pgtpe.oqxvq:
                    return "ADOperationFailure";
                case pgtpe.wukpl:
                    return "ConnectedAccountNotFound";
                case pgtpe.busfg:
                    return "CreateWithRuleId";
                case pgtpe.ucdaw:
                    return "EmptyValueFound";
                case pgtpe.edujt:
                    return "DuplicatedPriority";
                case pgtpe.ahjol:
                    return "DuplicatedOperationOnTheSameRule";
                case pgtpe.qlgjf:
                    return "FolderDoesNotExist";
                case pgtpe.jdvka:
                    return "InvalidAddress";
                case pgtpe.tvohu:
                    return "InvalidDateRange";
                case pgtpe.ufjiw:
                    return "InvalidFolderId";
                case pgtpe.wjnsw:
                    return "InvalidSizeRange";
                case pgtpe.pndpu:
                    return "InvalidValue";
                case pgtpe.hldtm:
                    return "MessageClassificationNotFound";
                case pgtpe.wddwn:
                    return "MissingAction";
                case pgtpe.bqvmm:
                    return "MissingParameter";
                case pgtpe.vwzbo:
                    return "MissingRangeValue";
                case pgtpe.qvqgg:
                    return "NotSettable";
                case pgtpe.haidz:
                    return "RecipientDoesNotExist";
                case pgtpe.avjjz:
                    return "RuleNotFound";
                case pgtpe.heyzp:
                    return "SizeLessThanZero";
                case pgtpe.vnvzf:
                    return "StringValueTooBig";
                case pgtpe.nkycv:
                    return "UnsupportedAddress";
                case pgtpe.fpcwd:
                    return "UnexpectedError";
                // fkfzq gives "UnsupportedRule", the last entry. A member added to pgtpe needs a
                // case here and in WriteValue.
                case pgtpe.fkfzq:
                    return "UnsupportedRule";
                // Rejects the same values as WriteValue, so both methods fail together on an
                // unknown code.
                default:
                    throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
