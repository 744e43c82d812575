using System;

namespace ewzmf
{
	/// <summary>
	/// Terminal video buffer abstraction.
	/// </summary>
	/// <remarks>
	/// The terminal is defined with its height and width set by number
	/// of lines and number of colums.
	/// Text scroll area can be set by <see cref="SetScrollArea"/> method. Text insertion point
	/// is called cursor.
	/// </remarks>
	internal interface IVideoBuffer
	{
		/// <summary>
		/// Rendering surface information.
		/// </summary>
		awdac Surface { get; }

		/// <summary>
		/// Gets or sets the numeric position of the cursor in a window.
		/// </summary>
		int CursorRow { get; set; }

		/// <summary>
		/// Gets or sets the horizontal position of the cursor (colum index).
		/// </summary>
		int CursorColumn { get; set; }

		/// <summary>
		/// Gets or sets the cursor underlining mode.
		/// </summary>
		Rebex.TerminalEmulation.ConsoleUnderline CursorUnderline { get; set; }

		/// <summary>
		/// Gets or sets the cursor visibility.
		/// </summary>
		daqvc CursorVisibility { get; set; }

		/// <summary>
		/// Gets or sets whether original or ANSI colors should be used.
		/// </summary>
		fekka ColorMode { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether the cursor is visible.
		/// </summary>
		bool CursorVisible { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether scroll mode is turned on.
		/// </summary>
		bool ScrollMode { get; set; }

		/// <summary>
		/// Gets or sets terminal video mode.
		/// </summary>
		olhnx VideoMode { get; set; }

		/// <summary>
		/// Gets the top terminal line number of the scrolling area.
		/// </summary>
		int ScrollTop { get; }

		/// <summary>
		/// Gets the bottom terminal line number of the scrolling area.
		/// </summary>
		int ScrollBottom { get; }

		/// <summary>
		/// Gets the maximum number of visible colums in a terminal window.
		/// </summary>
		int Columns { get; }

		/// <summary>
		/// Gets the maximum number of visible lines in a terminal window.
		/// </summary>
		int Rows { get; }

		/// <summary>
		/// Gets the maximum number of lines in a terminal window this terminal
		/// emulates.
		/// </summary>
		int MaxRows { get; }

		/// <summary>
		/// Gets the upper terminal line which is visually at the top.
		/// </summary>
		int ViewOffset { get; }

		/// <summary>
		/// Gets the vertical position of the cursor (an index to the current line).
		/// </summary>
		int CurrentLine { get; }

		/// <summary>
		/// Sets the text scrolling area.
		/// </summary>
		/// <param name="top">Index of a line where the scrolling area starts.</param>
		/// <param name="bottom">Index of a line where the scrolling
		/// area ends.</param>
		void SetScrollArea(int top, int bottom);

		/// <summary>
		/// Scrolls the current scrolling area by specified position count.
		/// </summary>
		/// <param name="rows">Number of lines to scroll.</param>
		/// <param name="fill">Contents to fill with empty space.</param>
		void Scroll(int rows, int fill);

		/// <summary>
		/// Moves the active cursor to a new position.
		/// </summary>
		/// <param name="position">A new cursor position.</param>
		void MoveCursor(ruefn position);

		/// <summary>
		/// Deletes the area specified.
		/// </summary>
		/// <param name="top">Index of the top-most line to clear.</param>
		/// <param name="left">Index of the left-most column to clear.</param>
		/// <param name="bottom">Index of the bottom-most line to clear
		/// (including this line).</param>
		/// <param name="clearingStyle">Specifies which lines to erase.</param>
		void DeleteArea(int top, int left, int bottom, int clearingStyle);

		/// <summary>
		/// Clears the specified area.
		/// </summary>
		/// <param name="top">Starting line.</param>
		/// <param name="left">Starting column in a line.</param>
		/// <param name="bottom">Last line to clear (including this line).</param>
		/// <param name="right">Last column to clear (including this column).</param>
		/// <param name="clearingStyle">Specifies how to affect the text in the area
		/// specified.</param>
		/// <param name="fill">Contents to fill with empty space.</param>
		void ClearArea(int top, int left, int bottom, int right, int clearingStyle, int fill);

		/// <summary>
		/// Sets how to perceive the terminal contents.
		/// </summary>
		/// <param name="mode">A new video mode.</param>
		void SetVideoMode(mpnvs mode);

		/// <summary>
		/// Changes the character attribute.
		/// </summary>
		/// <param name="attribute">A new cursor attribute.</param>
		/// <param name="setCursor"><b>True</b> to set cursor character attributes
		/// along with text attributes.</param>
		void SetAttribute(awdac attribute, bool setCursor);

		/// <summary>
		/// Notifies terminal client if a terminal requests action to be taken.
		/// </summary>
		/// <param name="e">
		/// Describes the terminal action requested.</param>
		void RequestAction(Rebex.TerminalEmulation.ActionRequestEventArgs e);

		/// <summary>
		/// Notifies terminal processing logic if a state of
		/// render surface has been changed.
		/// </summary>
		/// <param name="state">
		/// Object describing the state.</param>
		void NotifyStateChanged(tdrko state);
	}
}
