/*
 * Declares shared contracts for a terminal emulator: combinable text-attribute bits, palette and
 * cursor-shape choices, and interfaces for a session, a character-size source, a drawable screen
 * surface and an outgoing data channel. Only contracts appear here, with no implementations.
 */
using System;
using System.Drawing;
using vnsvz;
using puouw;
using pqzhy;
using vhtvf;
using mtuqq;
using uksng;
using asxai;
using mshon;
using Rebex;
using Rebex.TerminalEmulation;

namespace blhug
{
	/// <summary>
	/// Each named value is a distinct power of two, so attributes combine with bitwise OR; for
	/// example Bold | Underline gives 1 + 8 = 9.
	/// </summary>
	enum TextAttributes
	{
		/// <summary>
		/// Zero means no bit is set, so testing a value with HasFlag(None) is always true.
		/// </summary>
		None = 0,
		Bold = 1,
		Faint = 2,
		Italic = 4,
		Underline = 8,
		Blink = 16,
		Inverse = 32,

	}

	interface ICharacterSizeProvider
	{
		SizeF GetCharacterSize();
	}

	/// <summary>
	/// Implementers must satisfy both ITerminal and IDisposable.
	/// </summary>
	interface ITerminalSession : ITerminal, IDisposable
	{
		void ReportError(Exception exception);
		void Reset();
		ILogWriterProvider LogWriterProvider { get;}
		/// <summary>
		/// Logs count bytes of buffer starting at offset.
		/// </summary>
		void LogData(LogLevel level, string sender, string message, byte[] buffer, int offset, int count);
		void Log(LogLevel level, string sender, string text, params object[] args);
		void AttachScreen(Rebex.TerminalEmulation.Interop.IScreen screen);
	}

	enum ColorPalette
	{
		Default,
		Alternate,
		Custom,
	}

	enum CursorShape
	{
		Block,
		Underline,
		Bar,
	}

	interface IScreenSurface
	{
		joyqr Attributes { get;}
		int CursorLeft { get; set;}
		int CursorTop { get; set;}
		ConsoleUnderline Underline { get; set;}
		avplj ForegroundColor { get; set;}
		CursorShape CursorShape { get; set;}
		bool CursorVisible { get; set;}
		bool CursorBlinking { get; set;}
		mbped BackgroundColor { get; set;}
		int ScreenWidth { get;}
		int ScreenHeight { get;}
		int RegionLeft { get;}
		int RegionTop { get;}
		int RegionWidth { get;}
		int RegionHeight { get;}
		int HistoryLength { get;}
		void SetCursorPosition(int left, int top);
		void ScrollLines(int sourceLine, int lines);
		void SetCursorMode(okber cursorMode);
		void ClearArea(int sourceLeft, int sourceTop, int width, int height);
		/// <summary>
		/// Takes a width-by-height rectangle whose top-left corner is the source position and
		/// targets the destination position.
		/// </summary>
		void MoveArea(int source_left, int source_top, int width, int height, int destination_left, int destination_top);
		void SetPalette(ColorPalette color);
		void SetColor(joyqr color, bool isBackground);
		void OnActionRequest(ActionRequestEventArgs e);
		void ApplyState(bqakn value);
	}

	interface IDataChannel
	{
		bool IsOpen { get;}
		bool IsBusy { get;}
		void SendText(string str);
		/// <summary>
		/// Sends count bytes of buffer starting at offset.
		/// </summary>
		void SendData(byte[] buffer, int offset, int count);
		void SetBufferSize(int size);
		void Flush();
	}

}
