using System;
using System.ComponentModel;
using System.Text;

namespace Rebex.Threading
{
	#region DelegateAsyncMethodAPM<TResult>

	/// <summary>
	/// The constraint limits the argument to AsyncCompletedEventArgs or a subclass, so handlers can
	/// read its Error and Cancelled members.
	/// </summary>
	internal delegate void AsyncCompletedDelegate<TArgs>(TArgs arg) where TArgs : AsyncCompletedEventArgs;

	#endregion DelegateAsyncMethodAPM<TResult>
	#region DelegateEventHandler<TArgs>

	/// <summary>
	/// Single-argument event callback; unlike EventHandler it passes no sender, and the constraint
	/// requires an EventArgs subclass.
	/// </summary>
	internal delegate void EventDelegate<TArgs>(TArgs arg) where TArgs : EventArgs;

	#endregion DelegateEventHandler<TArgs>
}

namespace Rebex.TerminalEmulation
{
  #region EnumGeneric
  internal enum TerminalRangeType
  {
		Line,
		Selection,
  }
  #endregion EnumGeneric
  #region EnumTerminalLineTypes

  /// <summary>
  /// Extended line type identifiers. 
  /// </summary>
  internal enum TerminalLineType
  {
	  /// <summary>
	  /// Not set (unknown line type).
	  /// </summary>
	  NotSet = 0,
	
	  /// <summary>
	  /// Terminal extended mode: Line is VT52.
	  /// </summary>
	  VT52,
	
	  /// <summary>
	  /// Terminal extended mode: Line is DEC-specific video attributes DECSWL/DECDWL/DECDHL.
	  /// </summary>
	  VT100,
  }
	#endregion EnumTerminalLineTypes
  #region EnumTerminalParseOption

  /// <summary>
  /// Controls parsing of escape sequences.
  /// </summary>
  [Flags]
  internal enum TerminalParseOption
  {
    /// <summary>
    /// Automatic detection of wide characters, combined characters and escape sequences.
    /// </summary>
    Automatic = 0x1,

    /// <summary>
    /// Use manual parsing of wide characters.
    /// </summary>
    UseManualWideChars = 0x2,

    /// <summary>
    /// Manually parse combined characters.
    /// </summary>
    ParseCombinedChars = 0x4,

    /// <summary>
    /// Manually parse escape sequences.
    /// </summary>
    ParseEscapeSequence = 0x8,
  }
  #endregion EnumTerminalParseOption
  #region EnumTerminalState

  /// <summary>
  /// Instance's current state.
  /// </summary>
  internal enum TerminalState
  {
    /// <summary>
    /// Terminal has state Normal.
    /// </summary>
    Normal = 0,

		/// <summary>
		/// Terminal has state SendFiles.
		/// </summary>
	  SendFiles,
  }
  #endregion EnumTerminalState

  #region ITerminalSurface

  /// <summary>
  /// Common interface for terminal drawing surface implementation.
  /// </summary>
  internal interface ITerminalSurface : OVQ
  {
    int Width { get; }
    int Height { get; }
    /// <summary>
    /// Lock object for callers coordinating access to the surface contents.
    /// </summary>
    object SyncRoot { get; }
    GVQ Host { get; set; }

    event EventHandler Invalidated;
    event EventHandler Resized;

    /// <summary>
    /// Calls are meant to be paired with EndUpdate, including when the work between them throws.
    /// </summary>
    void BeginUpdate();
    void EndUpdate();
    void Invalidate();
    void Refresh();
    void Reset();
    void Clear();
    TerminalCell[] CursorLine { get; }
    /// <summary>
    /// Returns the cells of a single screen row; row is meant to be within 0 to Height - 1.
    /// </summary>
    TerminalCell[] GetLine(int row);
    void Write(String text);
    /// <summary>
    /// Appends the text of one row, between the two columns, to the caller's builder instead of
    /// returning a new string.
    /// </summary>
    void AppendText(int row, int startColumn, int endColumn, StringBuilder builder);
  }
  #endregion ITerminalSurface
}

namespace Rebex.TerminalEmulation
{
  #region IVerticalScroller

  /// <summary>
	/// Vertical scroller.
  /// </summary>
  internal interface IVerticalScroller
  {
    /// <summary>
    /// The lines argument is a signed count, so one method can serve both scroll directions within
    /// the region.
    /// </summary>
    void Scroll(int top, int bottom, int left, int right, int lines);
  }
  #endregion IVerticalScroller
  #region IRawKeyboard

  /// <summary>
  /// Raw Keyboard Interface.
  /// </summary>
  internal interface IRawKeyboard
  {
    TerminalOptions Options { get; set; }

    /// <summary>
    /// Returns the character sequence sent for the key, which may span several characters.
    /// </summary>
    String TranslateKey(ConsoleKeyInfo key);

    String TranslateKey(String text);
  }
  #endregion IRawKeyboard
  #region ITerminalOutput

  /// <summary>
	/// Stream output interface for the terminal emulation.
  /// </summary>
  /// <remarks>
	/// Implementing this interface allows you to use the terminal emulation as a data chunk. 
	/// The chunk handles keyboard input, intercepts all generated data with <see cref="Process(Char)"/>
  /// method and redirects it to whatever the implementer wants.
  /// </remarks>
  internal interface ITerminalOutput
  {
    TerminalOptions Options { get; set; }
    /// <summary>
    /// Tells callers whether PendingData holds output to read.
    /// </summary>
    bool HasPendingData { get; }
    String PendingData { get; }

    /// <summary>
    /// Receives one character at a time, so a multi-character key sequence arrives as several calls
    /// in order.
    /// </summary>
    void Process(Char c);
  }
  #endregion ITerminalOutput
}
