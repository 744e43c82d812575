using System;
using System.Drawing;
using System.Linq;
using System.Text;

namespace Rebex.TerminalEmulation
{
    /// <summary>
    /// Provides an internal access to <see cref="DataProcessingTerminalControl"/> implementation
    /// what is necessary for the processing data.
    /// </summary>
    internal interface ITerminalConsole : IConsole
    {
        /// <summary>
        /// Enables column separators in the display.
        /// </summary>
        bool ColSeparator { get; set; }
        /// <summary>
        /// Marks that display content changed since the last redraw.
        /// </summary>
        bool dirtyFlag { get; set; }

        /// <summary>
        /// Rows currently kept in history; never more than HistoryMaxLength.
        /// </summary>
        int HistoryLength { get; }
        int HistoryMaxLength { get; }

        /// <summary>
        /// Gets sync root object.
        /// </summary>
        object SyncRoot { get; }

        /// <summary>
        /// Gets or sets the window.
        /// </summary>
        IConsoleWindow Window { get; set; }

        /// <summary>
        /// Occurs before buffer is resized.
        /// </summary>
        event EventHandler Resizing;

        /// <summary>
        /// Occurs after buffer has been resized.
        /// </summary>
        event EventHandler Resized;

        /// <summary>
        /// Cells of the visible screen.
        /// </summary>
        TerminalCell[] Cells { get; }

        /// <summary>
        /// Returns one row of scrollback history by index.
        /// </summary>
        TerminalCell[] GetHistoryLine(int historyRow);

        /// <summary>
        /// Write a string with new-line and optional cursor autoscroll.
        /// </summary>
        void Write(string value, bool bIsBackSpaceFromKeyboard, int attribute = 0);
        /// <summary>
        /// A -1 offset leaves that coordinate to the implementation.
        /// </summary>
        void WriteRefresh(string value, bool bIsBackSpaceFromKeyboard, int offset_X = -1, int offset_Y = -1, int attribute = 0);
        /// <summary>
        /// Appends length characters from the given row and column to line.
        /// </summary>
        void CopyLineTo(int row, int column, int length, StringBuilder line);

        /// <summary>
        /// Current display offset of the buffer.
        /// </summary>
        Point offset();

        /// <summary>
        /// Hides the cursor.
        /// </summary>
        void SuspendCursor();

        /// <summary>
        /// Shows the cursor.
        /// </summary>
        void ResumeCursor();

        /// <summary>
        /// Disables the AutoScroll property.
        /// </summary>
        void SuspendScrolling();

        /// <summary>
        /// Enables the AutoScroll property.
        /// </summary>
        void ResumeScrolling();

        /// <summary>
        /// Prevents the buffer from drawing.
        /// </summary>
        void LockCanvas();

        /// <summary>
        /// Allows the buffer to draw.
        /// </summary>
        void UnlockCanvas();

        /// <summary>
        /// Marks all cells as 'dirty'.
        /// </summary>
        void ResetDirtyCells();


        /// <summary>
        /// One flag per column; true marks a tab stop.
        /// </summary>
        bool[] tab_stop { get; }

        bool HasCursorTab { get; }

        /// <summary>
        /// Reads the character at column, row; GetAttr and SetAttr access the attribute there.
        /// </summary>
        char GetCell(int column, int row);
        int GetAttr(int column, int row);
        void SetAttr(int column, int row, int attr);
        /// <summary>
        /// Validates column and row; the result is an int status.
        /// </summary>
        int CheckCoords(int column, int row);
    }
}
