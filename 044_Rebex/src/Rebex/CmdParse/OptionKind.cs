/*
 * Separates options matched by name from options matched by position.
 */
namespace Rebex.CmdParse
{
    public enum OptionKind
    {
        Named,
        Positional
    }
}
