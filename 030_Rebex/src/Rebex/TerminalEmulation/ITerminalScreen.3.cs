/*
 * Describes the screen surface a terminal emulator drives: cursor position, text attributes,
 * character set and scroll region and margins, plus operations to write characters, erase or copy
 * rectangles, switch modes and send responses back.
 */
namespace Rebex.TerminalEmulation
{
	internal interface ITerminalScreen
	{
		int CursorColumn { get; set; }

		int CursorRow { get; set; }

		ConsoleUnderline Underline { get; set; }

		HNB Foreground { get; set; }

		INB Background { get; set; }

		bool Bold { get; set; }

		bool Inverse { get; set; }

		ENB CharacterSet { get; set; }

		int Width { get; }

		int Height { get; }

		int ScrollTop { get; }

		int ScrollBottom { get; }

		int LeftMargin { get; }

		int RightMargin { get; }

		int TabSize { get; }

		void MoveCursor(int column, int row);

		void SetScrollRegion(int top, int bottom);

		void WriteChar(char value);

		void EraseArea(int left, int top, int right, int bottom);

		/// <summary>
		/// The source rectangle is given by two corners, while the target gives only its top-left
		/// corner.
		/// </summary>
		void CopyArea(int sourceLeft, int sourceTop, int sourceRight, int sourceBottom, int targetLeft, int targetTop);

		void Process(MNB command);

		void SetMode(JNB mode, bool enabled);

		void RequestAction(ActionRequestEventArgs args);

		void Send(LNB response);
	}
}
