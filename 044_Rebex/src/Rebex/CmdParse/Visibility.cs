/*
 * Declares two visibility modes: Silent and LongDescriptionOnly.
 */
namespace Rebex.CmdParse
{
    public enum Visibility
    {
        Silent,
        LongDescriptionOnly
    }
}
