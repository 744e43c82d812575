/*
 * Turns rule validation error code text into an alvodor.pgtpe member with one static switch. Each
 * listed code returns its own member. Unlisted, null or empty text throws
 * InvalidOperationException and is never mapped to the "UnexpectedError" member.
 */
using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps a rule validation error code to alvodor.pgtpe. There are twenty-four codes, compared
    /// exactly.
    /// </summary>
    internal class RuleValidationErrorCodeTypeParser
    {

        public static alvodor.pgtpe Parse(string value)
        {
            switch (value)
            {
                // "ADOperationFailure" keeps "AD" in upper case, so "AdOperationFailure" does not
                // match.
                case "ADOperationFailure":
                    return alvodor.pgtpe.oqxvq;
                case "ConnectedAccountNotFound":
                    return alvodor.pgtpe.wukpl;
                case "CreateWithRuleId":
                    return alvodor.pgtpe.busfg;
                case "EmptyValueFound":
                    return alvodor.pgtpe.ucdaw;
                // The two "Duplicated" codes differ in what is duplicated and map to separate
                // members.
                case "DuplicatedPriority":
                    return alvodor.pgtpe.edujt;
                case "DuplicatedOperationOnTheSameRule":
                    return alvodor.pgtpe.ahjol;
                case "FolderDoesNotExist":
                    return alvodor.pgtpe.qlgjf;
                case "InvalidAddress":
                    return alvodor.pgtpe.jdvka;
                case "InvalidDateRange":
                    return alvodor.pgtpe.tvohu;
                case "InvalidFolderId":
                    return alvodor.pgtpe.ufjiw;
                case "InvalidSizeRange":
                    return alvodor.pgtpe.wjnsw;
                // "InvalidValue" is a code in its own right, not a fallback for the other
                // "Invalid" codes.
                case "InvalidValue":
                    return alvodor.pgtpe.pndpu;
                case "MessageClassificationNotFound":
                    return alvodor.pgtpe.hldtm;
                case "MissingAction":
                    return alvodor.pgtpe.wddwn;
                case "MissingParameter":
                    return alvodor.pgtpe.bqvmm;
                case "MissingRangeValue":
                    return alvodor.pgtpe.vwzbo;
                case "NotSettable":
                    return alvodor.pgtpe.qvqgg;
                case "RecipientDoesNotExist":
                    return alvodor.pgtpe.haidz;
                case "RuleNotFound":
                    return alvodor.pgtpe.avjjz;
                // The text is only matched, not interpreted: "SizeLessThanZero" returns its member
                // without any size being examined.
                case "SizeLessThanZero":
                    return alvodor.pgtpe.heyzp;
                case "StringValueTooBig":
                    return alvodor.pgtpe.vnvzf;
                case "UnsupportedAddress":
                    return alvodor.pgtpe.nkycv;
                // "UnexpectedError" sits between the two "Unsupported" codes, out of alphabetical
                // order. Order has no effect on the result, since each case is an exact test.
                case "UnexpectedError":
                    return alvodor.pgtpe.fpcwd;
                case "UnsupportedRule":
                    return alvodor.pgtpe.fkfzq;
                // Case variants and surrounding spaces fail here, along with null.
                default:
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'RuleValidationErrorCodeType'.", value));
            }
        }
    }
}
