/*
 * Contract for a terminal host that repaints, beeps, handles Rebex action requests, and updates
 * the cursor or reports it through ref coordinates and an out style.
 */
using Rebex.TerminalEmulation;

namespace swhhl
{
    internal interface ITerminalHost
    {
        void Refresh();
        void Beep();
        void HandleActionRequest(ActionRequestEventArgs args);
        void UpdateCursor();
        void GetCursor(ref int left, ref int top, bool activeOnly, out CursorStyle style);
    }
}
