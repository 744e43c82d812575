/*
 * Declares internal enumerations and interfaces used alongside the Rebex terminal emulation types,
 * with no logic of its own; implementers supply the behavior. ITerminalInternal extends the public
 * ITerminal and IDisposable, so one object can be disposed, closed, logged through and given a
 * screen.
 */
using System;
using System.Text;
using System.Drawing;
using Rebex;
using Rebex.TerminalEmulation;
using Rebex.TerminalEmulation.Interop;
namespace tomjb
{
	internal enum SequenceKind
	{
		Kind1 = 1,
		Kind2 = 2,
		Kind3 = 3,
		Kind4 = 4,
		Kind5 = 5,
		Kind6 = 6,
		Kind7 = 7,
		Kind8 = 8,
		Kind9 = 9,
		Kind10 = 10,
		Kind11 = 11,
		Kind12 = 12,
		Kind13 = 13,
		Kind14 = 14,
		Kind15 = 15,
		Kind16 = 16,
		Kind17 = 17,
		Kind18 = 18,
		Kind19 = 19,
	}
	internal interface ICommandHandler
	{
		void HandleCommand(usxww command);
	}
	internal interface IDataHandler
	{
		void HandleData(cptkw data);
	}
	internal interface IStateHolder
	{
		hcflw State { get; }
		bool Enabled { get; set; }
	}
	internal interface ITerminalInternal : ITerminal, IDisposable
	{
		void OnError(Exception ex);
		void Close ();
		ILogWriterProvider LogWriterProvider { get; }
		/// <summary>
		/// The bytes to log are the slice given by offset and count, not necessarily the whole
		/// array.
		/// </summary>
		void LogBytes(LogLevel level, string id, string message, byte[] bytes, int offset, int count);
		/// <summary>
		/// The params array lets callers pass any number of values after the message.
		/// </summary>
		void Log(LogLevel level, string id, string message, params object[] arg);
		void SetScreen(IScreen screen);
	}
	internal enum ProcessingState
	{
		Initial = 0,
		Active = 1,
		Finished = 2,
	}
	internal interface IKeyTranslator
	{
		TerminalOptions Options { get; set; }
		string TranslateKey(ConsoleKeyInfo key);
		string TranslateText(string text);
	}
	internal interface IScreenRenderer
	{
		void Invalidate(Rectangle area);
		void DrawCells(int row, int column, int length, zfeej text, mwgmb attributes, znikc foreground, znikc background);
	}
	internal enum Variant
	{
		Primary = 0,
		Secondary = 1,
	}
	internal interface ITextExporter
	{
		bool HasContent { get; }
		void Export(StringBuilder text, StringBuilder formatted);
	}
	/// <summary>
	/// Because of the Flags attribute, values combine bitwise; None is zero, meaning no flag is
	/// set, and Marked occupies the single lowest bit.
	/// </summary>
	[Flags()]
	internal enum CellFlags
	{
		None = 0,
		Marked = 1,
	}
	internal interface ICellSizeProvider
	{
		SizeF GetCellSize ();
	}
	internal enum Level
	{
		Level1 = 1,
		Level2 = 2,
		Level3 = 3,
		Level4 = 4,
		Level5 = 5,
	}
}
