/*
 * Three levels for an option's value: none, optional or required.
 */
namespace Rebex.CmdParse
{
    public enum OptionValueMode
    {
        None,
        Optional,
        Required
    }
}
