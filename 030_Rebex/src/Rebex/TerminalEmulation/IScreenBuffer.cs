/*
 * Declares a screen model with cursor position, text attributes, size, scroll region and margins,
 * plus operations to write characters, clear, copy or erase areas, switch modes, and pass on
 * reports or action requests.
 */
namespace Rebex.TerminalEmulation
{
	internal interface IScreenBuffer
	{
		int CursorLeft { get; set; }

		int CursorTop { get; set; }

		ConsoleUnderline Underline { get; set; }

		LNB TextStyle { get; set; }

		MNB ColorMode { get; set; }

		bool Bold { get; set; }

		bool Inverse { get; set; }

		INB CharacterSet { get; set; }

		int Columns { get; }

		int Rows { get; }

		int ScrollRegionTop { get; }

		int ScrollRegionBottom { get; }

		int BufferLength { get; }

		int MarginLeft { get; }

		int MarginRight { get; }

		void SetCursorPosition(int left, int top);

		void SetScrollRegion(int top, int bottom);

		void WriteChar(char character);

		void ClearArea(int left, int top, int right, int bottom);

		/// <summary>
		/// The source is given by four edges, but the target only by its top-left corner, so the
		/// target's size follows from the source.
		/// </summary>
		void CopyArea(int sourceLeft, int sourceTop, int sourceRight, int sourceBottom, int targetLeft, int targetTop);

		void Erase(QNB mode);

		void SetMode(NNB mode, bool enabled);

		void RequestAction(ActionRequestEventArgs args);

		void Report(PNB report);
	}
}
