/*
 * Lists how many values an option takes: none, one, or several.
 */
namespace Rebex.CmdParse
{
    public enum ValueArity
    {
        None,
        Single,
        Multiple
    }
}
