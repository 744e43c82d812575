/*
 * View callbacks for invalidating, refreshing, action requests, the bell and cursor queries.
 */
namespace jidgw
{
    internal interface ITerminalView
    {
        void Invalidate();
        void Refresh();
        void HandleActionRequest(Rebex.TerminalEmulation.ActionRequestEventArgs e);
        void Bell();
        /// <summary>
        /// Column and row pass by ref; style returns through out.
        /// </summary>
        void GetCursor(ref int column, ref int row, bool visible, out Rebex.TerminalEmulation.CursorStyle style);
    }
}
