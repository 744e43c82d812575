using System.Collections.Generic;

namespace Rebex.TerminalEmulation
{
	/// <summary>
	/// What a decoder of received data does to a screen: the cursor, the text attributes, the
	/// scroll region, block copies and fills, the screen buffers. Implemented by the screen engine
	/// <see cref="Terminal"/>; written from its explicit implementations (TerminalControl.cs).
	/// </summary>
	internal interface IScreenWriter
	{
		ScreenBufferType ScreenBufferType { get; }

		int ForegroundColor { get; set; }

		int BackgroundColor { get; set; }

		ConsoleUnderline Underline { get; set; }

		TextWeight Weight { get; set; }

		BlinkMode Blink { get; set; }

		bool Italic { get; set; }

		MouseMode MouseMode { get; set; }

		int ScrollRegionTop { get; }

		/// <summary>Last row of the scroll region (inclusive).</summary>
		int ScrollRegionBottom { get; }

		/// <summary>Cursor column; equals the width while a wrap is pending.</summary>
		int CursorX { get; }

		/// <summary>Cursor column, never past the last column.</summary>
		int CursorColumn { get; }

		int CursorY { get; }

		bool CursorVisible { get; set; }

		void RequestAction(ActionRequestEventArgs e);

		/// <summary>Sets the scroll region (rows, bottom inclusive; -1 is the last row).</summary>
		void SetScrollRegion(int top, int bottom);

		void FillBlock(int x, int y, int columns, int rows);

		/// <summary>Moves a block; the cells of the source it no longer covers are cleared.</summary>
		void CopyBlock(int fromX, int fromY, int columns, int rows, int toX, int toY);

		void ApplyFeature(ScreenFeature feature);

		void ClearScreen(ClearScreenMode mode);

		void SwitchScreenBuffer(ScreenBufferType type, bool clear);

		void SetCursorPosition(int x, int y);

		void WriteCharacter(TerminalGlyph glyph);
	}

	/// <summary>
	/// The screen engine's side toward its owner: text written in runs, the cells and the history,
	/// cursor and scrolling suppression while rendering. Written from <see cref="Terminal"/>'s
	/// explicit implementations.
	/// </summary>
	internal interface ITransfer : IScreenWriter
	{
		TerminalCell[] ScreenCells { get; }

		void PutText(IList<TerminalGlyph> text);

		/// <summary>Gets a history line, 0 being the most recent, or null.</summary>
		TerminalCell[] GetHistoryLine(int line);

		void SetHistoryLine(int line, TerminalCell[] cells);

		TerminalCellArraySegment GetViewportSnapshot(int row, int offset, int count);

		void SuppressCursor();

		void ResumeCursor();

		void FreezeScrolling();

		void UnfreezeScrolling();

		void BeginRender();

		void EndRender();
	}

	/// <summary>The screen buffer in use: the main one (with history) or the alternate one of full-screen programs.</summary>
	internal enum ScreenBufferType
	{
		Main = 0,
		Alternate = 1,
	}

	internal enum TextWeight
	{
		Normal = 0,
		Bold = 1,
	}

	internal enum BlinkMode
	{
		None = 0,
		Slow = 1,
		Rapid = 2,
	}

	/// <summary>The mouse reporting the remote side asked for (xterm's private modes 9, 1000, 1002, 1003).</summary>
	internal enum MouseMode
	{
		None = 0,
		X10 = 1,
		Normal = 2,
		ButtonEvent = 3,
		AnyEvent = 4,
	}

	internal enum ClearScreenMode
	{
		/// <summary>The screen is erased.</summary>
		Normal = 0,
		/// <summary>The screen's lines go to the history, then it is erased.</summary>
		SaveToHistory = 1,
		/// <summary>The screen and the history are erased.</summary>
		ClearHistory = 2,
	}

	internal enum ScreenFeature
	{
		Redraw = 0,
		AlignmentTest = 1,
		SetTabStop = 2,
		ClearTabStop = 3,
		ClearAllTabStops = 4,
	}

	internal enum SelectionUnit
	{
		Character = 0,
		Word = 1,
		Line = 2,
	}

	/// <summary>Which screen buffer a capture saves.</summary>
	internal enum CaptureBuffer
	{
		Current = 0,
		Secondary = 1,
	}

	/// <summary>How a cell's character is drawn.</summary>
	[System.Flags]
	internal enum TextStyle
	{
		None = 0,
		Bold = 1,
		Italic = 2,
		Underline = 4,
		Blink = 8,
		DoubleUnderline = 16,
		LeftHalfOfWideChar = 32,
		RightHalfOfWideChar = 64,
	}
}
