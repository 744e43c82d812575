/*
 * Enumerates two parsing modes, Lenient and Strict, with no attached behaviour.
 */
namespace Rebex.CmdParse
{
    public enum ParseMode
    {
        Lenient,
        Strict
    }
}
