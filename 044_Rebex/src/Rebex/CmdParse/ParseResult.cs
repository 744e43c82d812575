/*
 * Base for parse outcomes, holding the created instance or null.
 */
namespace Rebex.CmdParse
{
    public abstract class ParseResult
    {
        protected ParseResult(object? instance)
        {
            Instance = instance;
        }
        public object? Instance { get; }
    }
}
