/*
 * Three argument kinds: plain values, short options and long options.
 */
namespace Rebex.CmdParse
{
    public enum ArgumentKind
    {
        Value,
        ShortOption,
        LongOption
    }
}
