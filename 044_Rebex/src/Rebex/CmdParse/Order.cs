/*
 * Declares three ordering modes: Declared, NullsAsZero and NullsAsInfinity.
 */
namespace Rebex.CmdParse
{
    public enum Order
    {
        Declared,

        NullsAsZero,

        NullsAsInfinity
    }
}
