/*
 * Two ways of comparing names: ignoring letter case, or requiring an exact match.
 */
namespace Rebex.CmdParse
{
    public enum NameMatching
    {
        IgnoreCase,
        Exact
    }
}
