/*
 * Enums for option name case matching and whether an option takes a value.
 */
namespace Rebex.CmdParse
{
    public enum OptionCaseMode
    {
        Insensitive,
        Sensitive
    }
    public enum ValueRequirement
    {
        None,
        Optional,
        Required
    }
}
