/*
 * Contract for the screen buffer the emulator writes into. It covers cursor and attribute state,
 * scrolling-region bounds, sizes, history, erasing and scrolling rectangles, and forwarding action
 * and window requests.
 */
using Rebex.TerminalEmulation;


namespace idwzl
{
	internal interface IScreenBuffer
	{
		RegionMode CurrentRegionMode { get; }

		int CursorColumn { get; set;}
		int CursorRow { get; set;}
		ConsoleUnderline Underline { get; set;}
		HyperlinkType HyperlinkKind { get; set; }
		DisplayMode CurrentDisplayMode { get; set; }
		bool IsInverted { get; set; }
		bool IsConcealed { get; set; }
		UnderlineStyle CurrentUnderlineStyle { get; set; }

		int ColumnCount { get; }

		int RegionTop { get; }
		int RegionBottom { get; }
		int RegionLeft { get; }
		int RegionRight { get; }

		int RowCount { get; }

		int HistorySize { get; }

		/// <summary>
		/// Takes rows before columns, the reverse of ITerminal.SetScreenSize(columns, rows);
		/// swapping them transposes the size.
		/// </summary>
		void Resize(int rows, int cols);

		void ResizeBuffer(int rows, int cols);

		void PressButton(gkjoe button);

		void Erase(int left, int top, int width, int height);
		void ScrollRegion(int left, int top, int width, int height, int rows, int cols);

		void SetConnectionState(ConnectionState state);

		void SetRegionMode(RegionMode state, bool space);

		void RequestAction(Rebex.TerminalEmulation.ActionRequestEventArgs e);

        void ManipulateWindow(WindowOperation window);
    }
}
