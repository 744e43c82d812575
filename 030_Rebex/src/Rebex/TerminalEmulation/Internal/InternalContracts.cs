/*
 * Declares the internal contracts of the terminal emulation layer: enums for change kinds, modes
 * and states, and interfaces for option hosts, cell measurement, size, data channels, rendering,
 * core terminal services and screen listeners. Nothing here has an implementation; the types only
 * fix names, member signatures and numeric values.
 */
using System;
using System.Drawing;

namespace Rebex.TerminalEmulation.Internal
{
	/// <summary>
	/// Values run 1 to 5, so they name one change at a time and cannot be combined as bits; the
	/// default value 0 matches no member.
	/// </summary>
	internal enum ScreenChangeKind : int
	{
		Content = 1,
		Cursor = 2,
		Selection = 3,
		Colors = 4,
		Size = 5,
	}

	internal enum DefaultState : int
	{
		None = 0,
	}

	internal interface ITerminalOptionsHost
	{
		Rebex.TerminalEmulation.TerminalOptions Options
		{
			get;
			set;
		}

		bool IsReadOnly
		{
			get;
		}

		string TerminalName
		{
			get;
		}

		void SendChar(char value);
	}

	internal interface ICellMeasurer
	{
		SizeF MeasureCell();
	}

	internal enum TriState : int
	{
		/// <summary>
		/// Default is 0, so an unset TriState field reads as Default rather than Enabled or
		/// Disabled.
		/// </summary>
		Default = 0,
		Enabled = 1,
		Disabled = 2,
	}

	internal interface ISizeProvider
	{
		int Width
		{
			get;
		}

		int Height
		{
			get;
		}
	}

	internal interface IDataChannel
	{
		bool IsConnected
		{
			get;
		}

		bool IsDataAvailable
		{
			get;
		}

		void SendText(string text);

		/// <summary>
		/// Sends count bytes of buffer starting at offset, the same triple used by Write in the
		/// snippets.
		/// </summary>
		void SendData(byte[] buffer, int offset, int count);

		void Wait(int milliseconds);

		void Close();
	}

	internal enum AlignmentMode : int
	{
		Start = 0,
		Center = 1,
		End = 2,
	}

	internal enum ScalingMode : int
	{
		None = 0,
		Proportional = 1,
		Stretch = 2,
	}

	internal enum ToggleState : int
	{
		Off = 0,
		On = 1,
	}

	internal enum RenderMode : int
	{
		Normal = 0,
		Fast = 1,
		Quality = 2,
	}

	internal enum UpdateMode : int
	{
		None = 0,
		Partial = 1,
		Full = 2,
	}

	internal enum DirectionMode : int
	{
		Forward = 0,
		Backward = 1,
	}

	/// <summary>
	/// Flags allows combining values, but with only None and Set the sole combination is Set
	/// itself.
	/// </summary>
	[Flags]
	internal enum SingleFlag : int
	{
		None = 0,
		Set = 1,
	}

	internal interface IScreenRenderer
	{
		void Invalidate(Rectangle area);

		void DrawCells(int column, int row, int count, CellText text, CellAttributes attributes, CellColor foreground, CellColor background);
	}

	[Flags]
	internal enum ChangeFlags : int
	{
		None = 0,
		Content = 1,
		Cursor = 2,
		Colors = 4,
		/// <summary>
		/// All is 7, the bitwise OR of Content (1), Cursor (2) and Colors (4).
		/// </summary>
		All = 7,
	}

	internal enum SwitchMode : int
	{
		Off = 0,
		On = 1,
	}

	internal enum WrapMode : int
	{
		None = 0,
		Character = 1,
		Word = 2,
	}

	internal enum CaseMode : int
	{
		None = 0,
		Upper = 1,
		Lower = 2,
	}

	/// <summary>
	/// Values are powers of two (1, 2, 4, 8), though the enum has no Flags attribute, so combined
	/// values print as numbers rather than member names.
	/// </summary>
	internal enum FeatureKind : int
	{
		First = 1,
		Second = 2,
		Third = 4,
		Fourth = 8,
	}

	/// <summary>
	/// Any implementer must also implement ITerminal and IDisposable, since both are base
	/// interfaces.
	/// </summary>
	internal interface ITerminalCore : Rebex.TerminalEmulation.ITerminal, IDisposable
	{
		void OnError(Exception error);

		void Release();

		Rebex.ILogWriterProvider LogWriterProvider
		{
			get;
		}

		void LogData(Rebex.LogLevel level, string area, string message, byte[] buffer, int offset, int count);

		void Log(Rebex.LogLevel level, string area, string format, params object[] args);

		void AttachScreen(Rebex.TerminalEmulation.Interop.IScreen screen);
	}

	internal interface IScreenListener
	{
		/// <summary>
		/// Each listener receives screen changes through this single method.
		/// </summary>
		void Notify(ScreenEvent screenEvent);
	}
}
