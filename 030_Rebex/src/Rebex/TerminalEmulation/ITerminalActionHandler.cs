/*
 * Callbacks for screen changes, cursor moves, action requests and the bell.
 */
namespace Rebex.TerminalEmulation
{
    internal interface ITerminalActionHandler
    {
        void OnScreenChanged();
        void OnCursorMoved();
        void OnActionRequest(ActionRequestEventArgs e);
        void OnBell();
    }
}
