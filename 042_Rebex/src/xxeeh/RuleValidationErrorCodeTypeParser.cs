/*
 * Converts a rule validation error code string into a symls member, for example "InvalidDateRange"
 * to symls.acbdt. It uses an exact, case-sensitive switch whose case order does not affect the
 * result.
 */
namespace xxeeh;

internal class RuleValidationErrorCodeTypeParser
{
    public static symls Parse(string value)
    {
        switch (value)
        {
            case "ADOperationFailure": return symls.toobe;

            case "ConnectedAccountNotFound": return symls.kezdr;

            case "CreateWithRuleId": return symls.liuzw; 

            case "EmptyValueFound": return symls.zwxcd; 

            case "DuplicatedPriority": return symls.xllth; 

            case "DuplicatedOperationOnTheSameRule": return symls.jhsxg;

            case "FolderDoesNotExist": return symls.dsihn;

            case "InvalidAddress": return symls.uvtqq;

            case "InvalidDateRange": return symls.acbdt;

            case "InvalidFolderId": return symls.ocfzs;

            case "InvalidSizeRange": return symls.lprsm;

            case "InvalidValue": return symls.edvpx;

            case "MessageClassificationNotFound": return symls.snvmx;

            case "MissingAction": return symls.irxyq;

            case "MissingParameter": return symls.bzdds;

            case "MissingRangeValue": return symls.mqmhe;

            case "NotSettable": return symls.ludti;

            case "RecipientDoesNotExist": return symls.jpunv;

            case "RuleNotFound": return symls.gqoka;

            case "SizeLessThanZero": return symls.nxldb;

            case "StringValueTooBig": return symls.tfwfd;

            case "UnsupportedAddress": return symls.vujmp;

            // "UnexpectedError" maps to symls.bufkv only when that exact text arrives. It is not a
            // fallback, so a code missing from this list still throws instead of being folded into
            // this member.
            case "UnexpectedError": return symls.bufkv;

            case "UnsupportedRule": return symls.oqxqs;

            // Null or unlisted input ends here with InvalidOperationException, whose message
            // ujacn.ovpqj builds from the template and the rejected value.
            default: throw new System.InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'RuleValidationErrorCodeType'.", value));
        }
    }
}
