/*
 * Declares the contract between a terminal screen and the host that displays it, along with small
 * enums and prompt-detection constants used beside them. The screen exposes its size, its cells
 * row by row, and a settable Host it is paired with.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Rebex;
using Rebex.TerminalEmulation;

namespace xaaom
{
	internal interface ITerminalHost
	{
		void Refresh();
		void Reset();
		void RaiseActionRequest(ActionRequestEventArgs p0);
		void Invalidate();

		/// <summary>
		/// Left and top are passed by ref, so the host may change the supplied position, and the
		/// style comes back through the out parameter.
		/// </summary>
		void GetCursor(ref int left, ref int top, bool activeOnly, out CursorStyle style);
	}

	internal interface ITerminalScreen : bobyr
	{
		int ScreenWidth { get; }

		int ScreenHeight { get; }

		object SyncRoot { get; }

		ITerminalHost Host { get; set; }

		event EventHandler ScrollbackUpdated;

		event EventHandler ScreenUpdated;

		TerminalCell[] Cells { get; }

		TerminalCell[] GetRow(int p0);

		void SetRow(int p0, TerminalCell[] p1);

		void Load(IList<hljdd> p0);

		eztar GetArea(int p0, int p1, int p2);

		void LineFeed();

		void Redraw();

		void UpdateHeader();

		void Blink();

		void ScrollUp();

		void ScrollDown();
	}

	internal enum ScreenState
	{
		First,
		Second,
		Third,
	}

	/// <summary>
	/// Numbering starts at 1, so the members run from Code1 = 1 to Code19 = 19 and zero has no
	/// name.
	/// </summary>
	internal enum ScreenCode
	{
		Code1 = 1,
		Code2,
		Code3,
		Code4,
		Code5,
		Code6,
		Code7,
		Code8,
		Code9,
		Code10,
		Code11,
		Code12,
		Code13,
		Code14,
		Code15,
		Code16,
		Code17,
		Code18,
		Code19,
	}

	/// <summary>
	/// After None (0), each value is a distinct power of two (1, 2, 4 to 32), so values can be
	/// combined as bit flags.
	/// </summary>
	internal enum ScreenOptions
	{
		None,
		Option1,
		Option2,
		Option4 = 4,
		Option8 = 8,
		Option16 = 16,
		Option32 = 32,
	}

	internal interface ICharacterBuffer
	{
		int Width { get; }

		int Height { get; }
	}

	internal enum ScreenKind
	{
		First,
		Second,
		Third,
	}

	internal static class PromptDetectionDefaults
	{
		/// <summary>
		/// DefaultMode and FallbackMode both hold the integer 2 cast to the enum, while AutoMode
		/// uses the named Auto member.
		/// </summary>
		public const PromptDetectionMode DefaultMode = (PromptDetectionMode)2;
		public const PromptDetectionMode AutoMode = PromptDetectionMode.Auto;
		public const PromptDetectionMode FallbackMode = (PromptDetectionMode)2;
	}

	/// <summary>
	/// No member is zero, and the values 1, 2, 4 and 8 combine as flags, so 1 | 4 gives 5.
	/// </summary>
	internal enum UpdateOptions
	{
		Option1 = 1,
		Option2 = 2,
		Option4 = 4,
		Option8 = 8,
	}
}
