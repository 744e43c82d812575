/*
 * Declares an internal enum with a single member B equal to 0.
 */
namespace Rebex.TerminalEmulation
{
    internal enum MPR
    {
        B = 0,
    }
}
