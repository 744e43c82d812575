/*
 * Extends the video buffer with whole-screen members: screen dimensions, a settings object,
 * line-level get and set of cell arrays, change and cursor events, and calls for grouping updates,
 * resetting, invalidating, refreshing and clearing history.
 */
namespace ewzmf
{
	internal interface ITerminalScreen : IVideoBuffer
	{
		int ScreenWidth { get; }

		int ScreenHeight { get; }

		object SyncRoot { get; }

		abwmm Settings { get; set; }

		event System.EventHandler ContentChanged;

		event System.EventHandler CursorChanged;

		Rebex.TerminalEmulation.TerminalCell[] EmptyLine { get; }

		Rebex.TerminalEmulation.TerminalCell[] GetLine(int x);

		void SetLine(int x, Rebex.TerminalEmulation.TerminalCell[] y);

		void MarkChanged(System.Collections.Generic.IList<ruefn> x);

		jxnkm GetRange(int a, int b, int c);

		void BeginUpdate();

		void EndUpdate();

		void Reset();

		void Invalidate();

		void ClearHistory();

		void Refresh();
	}
}
