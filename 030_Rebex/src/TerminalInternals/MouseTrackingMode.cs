/*
 * Six mouse tracking modes; the zero default value is None.
 */
namespace TerminalInternals
{
    internal enum MouseTrackingMode
    {
        None,
        X10,
        Normal,
        Highlight,
        ButtonEvent,
        AnyEvent
    }
}
