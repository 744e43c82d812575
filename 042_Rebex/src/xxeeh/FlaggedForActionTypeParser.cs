/*
 * Converts an exact, case-sensitive string into the matching rsnmm member, for example "FYI" to
 * rsnmm.mvvqh. Any other text, including null or "fyi", reaches the default branch and throws
 * InvalidOperationException.
 */
namespace xxeeh;

internal class FlaggedForActionTypeParser
{
    public static rsnmm Parse(string value)
    {
        switch (value)
        {
            case "Any": return rsnmm.bgpdd;

            case "Call": return rsnmm.miewo;

            case "DoNotForward": return rsnmm.pjtua;

            case "FollowUp": return rsnmm.mdcuk;

            case "FYI": return rsnmm.mvvqh;

            case "Forward": return rsnmm.dsmgs;

            case "NoResponseNecessary": return rsnmm.frdav;

            case "Read": return rsnmm.pybov;

            case "Reply": return rsnmm.zdgyk;

            case "ReplyToAll": return rsnmm.ndffw;

            case "Review": return rsnmm.ygqgd;

            default: throw new System.InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'FlaggedForActionType'.", value));
        }
    }
}
