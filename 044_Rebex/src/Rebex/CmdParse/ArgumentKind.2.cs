/*
 * Three-valued kind for an argument: None, Optional or Required.
 */
namespace Rebex.CmdParse
{
    public enum ArgumentKind
    {
        None,
        Optional,
        Required,
    }
}
