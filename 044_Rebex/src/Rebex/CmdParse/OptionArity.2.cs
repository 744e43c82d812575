/*
 * Enumerates three option arity levels: None, Optional and Required.
 */
namespace Rebex.CmdParse
{
    public enum OptionArity
    {
        None,
        Optional,
        Required
    }	
}
