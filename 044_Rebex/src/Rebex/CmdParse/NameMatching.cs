/*
 * Two name-matching modes: ignoring case or requiring an exact match.
 */
namespace Rebex.CmdParse
{
    public enum NameMatching
    {
        IgnoreCase,
        Exact
    }
}
