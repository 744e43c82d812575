/*
 * Extends the screen buffer contract for interactive display. It adds the visible size, a SyncRoot
 * object, a settable host, Changed and CursorMoved events, and reading and writing of whole lines
 * as TerminalCell arrays by index. It also adds cursor save and restore, history clearing, reset,
 * and switching between the normal and alternate screens.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace idwzl
{
	internal interface IInteractiveScreenBuffer : IScreenBuffer
	{
		int VisibleRows { get; }
		int VisibleColumns { get; }

		object SyncRoot { get; }
		IScreenHost Host { get; set; }

		event System.EventHandler Changed;
		event System.EventHandler CursorMoved;

		Rebex.TerminalEmulation.TerminalCell[] CurrentLine { get; }

		Rebex.TerminalEmulation.TerminalCell[] GetLine(int index);

		void SetLine(int index, Rebex.TerminalEmulation.TerminalCell[] value);

		void SetPressedButtons(System.Collections.Generic.IList<gkjoe> pressed);

		uzbpp GetRange(int left, int top, int width);
		void Reset();
        void SaveCursor();
        void RestoreCursor();
        void ClearHistory();
        void SwitchToAlternate();
        void SwitchToNormal();
    }
}
