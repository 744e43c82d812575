/*
 * Declares an internal interface with a read-only TVW value and a settable bool.
 */
namespace Rebex.TerminalEmulation
{
    internal interface QNW
    {
        TVW CE { get; }
        bool SE { get; set; }

    }
}
