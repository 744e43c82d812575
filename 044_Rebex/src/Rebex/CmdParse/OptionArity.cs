/*
 * Whether an option takes no value, may take one, or must take one.
 */
namespace Rebex.CmdParse;

public enum OptionArity {
    None, Optional, Required
}
