using System;
using System.Collections.Generic;

namespace Rebex.TerminalEmulation
{
	/// <summary>
	/// The part of the screen engine that (re)builds the screen buffers and reads a screen line;
	/// the engine (TerminalControl.cs) calls both and no file holds them, so they are written from
	/// its calls.
	/// </summary>
	internal partial class Terminal
	{
		/// <summary>
		/// Sets the size: both buffers keep their cells from the top left; when the screen gets
		/// lower than the cursor row, the main screen's top lines go to the history. Returns whether
		/// the history changed.
		/// </summary>
		private bool InitializeScreen(int columns, int rows)
		{
			if (columns < 1 || rows < 1)
				throw new ArgumentOutOfRangeException(columns < 1 ? "columns" : "rows");

			bool historyChanged = false;
			int shift = Math.Max(0, cursorPosition.Y - (rows - 1));
			bool alternate = screenBufferType == ScreenBufferType.Alternate;
			if (alternate && scrollbackBuffer != null)
				scrollbackBuffer.RemoveRange(0, Math.Min(height, scrollbackBuffer.Count));
			if (shift > 0 && !alternate && scrollbackBuffer != null)
			{
				for (int row = 0; row < shift; row++)
					AddToHistory(GetScreenLine(row));
				historyChanged = true;
			}

			AdjustTabStops(columns);
			screenBuffer = ResizeBuffer(screenBuffer, columns, rows, alternate ? 0 : shift);
			secondaryBuffer = ResizeBuffer(secondaryBuffer, columns, rows, alternate ? shift : 0);
			width = columns;
			height = rows;
			scrollTop = 0;
			scrollBottom = rows;
			blankLine = CreateEmptyTerminalCellLine(columns);
			cursorPosition.X = Math.Min(cursorPosition.X, columns);
			cursorPosition.Y = Math.Min(cursorPosition.Y - shift, rows - 1);

			if (alternate && scrollbackBuffer != null)
			{
				// the history holds the main screen's lines while the alternate one is shown
				for (int row = 0; row < rows; row++)
					scrollbackBuffer.Insert(0, GetLine(secondaryBuffer, row));
			}
			return historyChanged;
		}

		private TerminalCell[] ResizeBuffer(TerminalCell[] buffer, int columns, int rows, int firstRow)
		{
			TerminalCell[] cells = new TerminalCell[columns * rows];
			TerminalCell[] blank = CreateEmptyTerminalCellLine(columns);
			for (int row = 0; row < rows; row++)
			{
				Array.Copy(blank, 0, cells, row * columns, columns);
				int oldRow = row + firstRow;
				if (oldRow < height && buffer.Length >= (oldRow + 1) * width)
					Array.Copy(buffer, oldRow * width, cells, row * columns, Math.Min(width, columns));
			}
			return cells;
		}

		/// <summary>Gets a copy of a screen row without its trailing blank cells (empty for a blank row).</summary>
		private TerminalCell[] GetScreenLine(int row)
		{
			return GetLine(screenBuffer, row);
		}

		private TerminalCell[] GetLine(TerminalCell[] buffer, int row)
		{
			int offset = row * width;
			int length = width;
			while (length > 0)
			{
				TerminalCell cell = buffer[offset + length - 1];
				if (cell.Glyph != ' ' || cell.BackColor != 0 || cell.Underline != ConsoleUnderline.None || cell.LineWrap)
					break;
				length--;
			}
			TerminalCell[] line = new TerminalCell[length];
			Array.Copy(buffer, offset, line, 0, length);
			return line;
		}
	}
}
