/*
 * Declares an internal interface with a read-only TVW value and a settable bool GE.
 */
namespace Rebex.TerminalEmulation
{
    internal interface XNW
    {
        TVW CE { get; }
        bool GE { get; set; }

    }
}
