/*
 * Host callbacks for a screen: update bracketing, actions, refresh and the visible area.
 */
namespace idwzl
{
	internal interface IScreenHost
	{
		void BeginUpdate();
		void EndUpdate();

		void OnActionRequested(Rebex.TerminalEmulation.ActionRequestEventArgs e);

		void Refresh();
		
		/// <summary>
		/// Rows and columns are passed by ref, so they serve as both input and output.
		/// </summary>
		void GetVisibleArea(ref int visibleRows, ref int visibleColumns, bool exactRectangle, out Rebex.TerminalEmulation.CursorStyle cursorStyle);
	}
}
