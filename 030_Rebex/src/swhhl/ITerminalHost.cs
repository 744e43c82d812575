using Rebex.TerminalEmulation;

namespace swhhl
{
    internal interface ITerminalHost
    {
        void Refresh();
        void Beep();
        void HandleActionRequest(ActionRequestEventArgs p0);
        void UpdateCursor();
        /// <summary>
        /// The two ints are ref, so callers pass starting values that may come back changed; the
        /// style is always set.
        /// </summary>
        void GetCursor(ref int p0, ref int p1, bool p2, out CursorStyle p3);
    }
}
