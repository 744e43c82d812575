using System;
using System.Drawing;
using Rebex.TerminalEmulation;
using Rebex;

namespace freep
{
   /// <summary>
   /// Defines terminal emulation.
   /// </summary>
   internal interface IEmbeddedTerminal : layuq
   {
      /* PUBLIC PROPERTIES */

      /// <summary>
      /// Gets the number of columns displayed in the terminal screen.
      /// </summary>
      int Columns { get; }

      /// <summary>
      /// Gets the number of rows displayed in the terminal screen.
      /// </summary>
      int Rows { get; }

      /// <summary>
      /// Gets an object that contains a terminal screen rendering.
      /// </summary>
      object Surface { get; }

      /// <summary>
      /// Gets or sets selection object.
      /// </summary>
      ecyej Selection { get; set; }

      /* PUBLIC EVENTS */

      /// <summary>
      /// Occurs when valid input (pressed key) is available.
      /// </summary>
      event EventHandler InputAvailable;

      /// <summary>
      /// Occurs when the mouse left button is down in or over the terminal screen.
      /// </summary>
      event EventHandler MouseLeftButtonDown;

      /// <summary>
      /// Gets the character collection of one terminal screen row.
      /// </summary>
      TerminalCell[] RowCells { get; }

      /// <summary>
      /// Gets the character collection of a specified terminal screen row.
      /// </summary>
      /// <param name="row">
      /// Index of the screen row you want character collection of.
      /// </param>
      TerminalCell[] GetRow(int row);

      /// <summary>
      /// Sets the specified character collection of terminal screen row.
      /// </summary>
      /// <param name="row">
      /// Index of the screen row you want character collection of.
      /// </param>
      /// <param name="cells">
      /// Collection of character to set to specified terminal screen row.
      /// </param>
      void SetRow(int row, TerminalCell[] cells);

      /// <summary>
      /// Invalidates specified area of terminal screen.
      /// </summary>
      /// <param name="changes">
      /// List of changes.
      /// </param>
      void Invalidate(System.Collections.Generic.IList<yzfwu> changes);

      /// <summary>
      /// Returns terminal screen area to be invalidated when updating specified terminal screen area. 
      /// </summary>
      /// <param name="row">
      /// The index of row.
      /// </param>
      /// <param name="x1">
      /// The x-coordinate of first screen character.
      /// </param>
      /// <param name="x2">
      /// The x-coordinate of last screen character.
      /// </param>
      hycgt GetCellBounds(int row, int x1, int x2);


      /// <summary>
      /// Invalidates the entire terminal screen.
      /// </summary>
      void InvalidateAll();

      /// <summary>
      /// Invalidates the terminal cursor.
      /// </summary>
      void InvalidateCursor();

      /// <summary>
      /// Updates the user interface (UI) of the embedded terminal.
      /// </summary>
      void UpdateUserInterface();

      /// <summary>
      /// Clears title bar.
      /// </summary>
      void ClearTitle();

      /// <summary>
      /// Gives keyboard focus to terminal screen.
      /// </summary>
      void FocusScreen();

      /// <summary>
      /// Forces out any pending terminal output or redraw work. Implementations may defer work
      /// until this is called, so callers should call it when they need the screen to be current.
      /// </summary>
      void Flush();
   }

   /// <summary>
   /// How much of the screen an update covers. The values run from least to most work: None, then
   /// Partial, then Full.
   /// </summary>
   internal enum UpdateMode
   {
      None,
      /// <summary>
      /// Covers only part of the screen, for example the areas passed to Invalidate.
      /// </summary>
      Partial,
      /// <summary>
      /// Covers the whole screen, as InvalidateAll does.
      /// </summary>
      Full
   }

   /// <summary>
   /// How far display output is forwarded. The values widen in order: None, then Primary, then All.
   /// </summary>
   internal enum DisplayForwarding
   {
      None,
      Primary,
      All

   }

   /// <summary>
   /// A source of terminal output that can be switched on and off without being replaced.
   /// </summary>
   internal interface IOutputSource
   {
      /* PUBLIC PROPERTIES */

      nhsuy Output { get; }

      /// <summary>
      /// Setting this to false pauses the source, but Output stays reachable.
      /// </summary>
      bool Active { get; set; }
   }

   /// <summary>
   /// Reports the screen size as floating-point values, so sizes that are not whole units are kept
   /// exactly.
   /// </summary>
   internal interface IScreenInfo
   {
      /* PUBLIC PROPERTIES */

      /// <summary>
      /// Gets screen size.
      /// </summary>
      SizeF GetScreenSize();
   }

   /// <summary>
   /// Where an item sits in a sequence: at the start, in the middle, or at the end.
   /// </summary>
   internal enum Position
   {
      Start,
      Middle,
      End,
   }

   /// <summary>
   /// Has a single value, Default, so it currently offers no choice.
   /// </summary>
   internal enum ReservedOption
   {
      Default
   }

   /// <summary>
   /// A two-state switch. Off is the first member, so it is also the default value.
   /// </summary>
   internal enum SwitchState
   {
      Off,
      On
   }
}
