/*
 * Two-valued choice between ignoring letter case and matching it exactly.
 */
namespace Rebex.CmdParse
{
    public enum CaseSensitivity
    {
        IgnoreCase,
        CaseSensitive,
    }

}
