/*
 * Keeps a terminal's character grid (columns × rows of TerminalCell, row-major), a scrollback list
 * of row arrays, a second grid that is swapped in for the alternate buffer, and the cursor, scroll
 * region, tab stops, selection and current text attributes. Incoming characters go through dyqhl,
 * which writes cells, handles control codes, wraps, and scrolls through ScrollUp; changed spans
 * are then repainted through UpdateLine, which mirrors them to the optional IScreen and to the
 * canvas. fucyv is the drawing routine: it maps each view row to a grid row or a history row using
 * scrollOffset, then applies the color scheme, selection inversion and cursor style, and fills
 * runs of blanks with one rectangle. Most operations hold the lock on syncRoot, which cwlnz
 * exposes, and several notify the host through syeyx only after releasing it. The grid and history
 * can also be saved as plain text, ANSI or HTML.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Collections;
using System.Drawing;
using Rebex.TerminalEmulation.Interop;

namespace xaaom
{
	internal partial class icvyy : tbvye, bobyr
	{
		/// <summary>
		/// -1 cast to the enum means nothing is selected; code elsewhere tests selectionMode &lt;
		/// Regular to detect this state, so any new check should use the same comparison.
		/// </summary>
		const Rebex.TerminalEmulation.TextSelectionMode NoSelection = (Rebex.TerminalEmulation.TextSelectionMode)(-1);

		/// <summary>
		/// Guards all buffer, cursor, selection and history state; it is exposed through cwlnz so
		/// callers can hold the same lock across several calls.
		/// </summary>
		readonly object syncRoot = new object();
		ufqtz canvas;
		/// <summary>
		/// Copy of canvas.pfikh taken whenever a canvas is assigned; while it is set, the drawing
		/// helpers return without painting, but the cell buffer is still updated.
		/// </summary>
		bool canvasDisabled;
		/// <summary>
		/// Pixel size of the canvas, always recomputed as cell count times cellWidth or cellHeight
		/// whenever the grid or font changes.
		/// </summary>
		int pixelWidth;
		int pixelHeight;
		/// <summary>
		/// Same object typed as tbvye, so the class can call its own explicitly implemented
		/// interface members such as cdyae, jsxfe and dyqhl.
		/// </summary>
		readonly tbvye self;
		IScreen screen;
		tpmzs host;
		Rebex.TerminalEmulation.TerminalOptions options;
		int columns;
		int rows;
		/// <summary>
		/// Top row of the scroll region (inclusive); scrollBottom below is exclusive, which is why
		/// qgqal reports scrollBottom - 1.
		/// </summary>
		int scrollTop;
		int scrollBottom;
		/// <summary>
		/// Number of history rows the view is scrolled back; buffer row r is drawn at view row r +
		/// scrollOffset, and negative buffer rows come from history.
		/// </summary>
		int scrollOffset;
		/// <summary>
		/// Visible grid in row-major order: the cell at column x of row y is cells[y * columns +
		/// x].
		/// </summary>
		Rebex.TerminalEmulation.TerminalCell[] cells;
		/// <summary>
		/// Grid that is not shown; txbds swaps it with cells when the buffer mode changes.
		/// </summary>
		Rebex.TerminalEmulation.TerminalCell[] alternateCells;
		cakus bufferMode;
		/// <summary>
		/// Scrollback rows with the most recent at index 0; rows are added by Insert(0, ...) and
		/// trimmed from the end.
		/// </summary>
		readonly List<Rebex.TerminalEmulation.TerminalCell[]> history;
		/// <summary>
		/// Maximum number of history rows kept; the constructor sets it to 256 and ilzjs changes
		/// it.
		/// </summary>
		int historySize;
		/// <summary>
		/// fucyv reads blankCells[0] for columns past the end of a history row that is shorter than
		/// the grid.
		/// </summary>
		Rebex.TerminalEmulation.TerminalCell[] blankCells;
		Point cursor;
		bool cursorVisible;
		bool cursorSuspended;
		bool scrollFrozen;
		/// <summary>
		/// Set once a wide character is written; while set, cursor repaints cover three columns
		/// starting one left of the cursor so both halves of a wide character are redrawn.
		/// </summary>
		bool hasWideChars;
		xtkxd trackingMode;
		Rebex.TerminalEmulation.TextSelectionMode selectionMode;
		Point selectionStart;
		Point selectionEnd;
		bool disposed;
		/// <summary>
		/// Tab stop columns kept in ascending order without duplicates, because NextTabStop,
		/// ResizeTabStops and the set and clear features rely on BinarySearch.
		/// </summary>
		List<int> tabStops;
		int foreColor;
		int backColor;
		Color? backgroundColor;
		uooxh backgroundBrush;
		/// <summary>
		/// Version numbers of options and palette seen at the last ResetColorCache; fucyv compares
		/// them with options.qyoal and palette.hyzrm and resets the cache when either has changed.
		/// </summary>
		int optionsVersion;
		int paletteVersion;
		Rebex.TerminalEmulation.ConsoleUnderline underline;
		xqmqt intensity;
		uylqh blinkMode;
		bool italic;
		zjutd font;
		int cellWidth;
		int cellHeight;
		/// <summary>
		/// Scratch array of four rectangles reused by AddBlockDifference and EraseUncovered to
		/// describe the parts of an area around an overlap.
		/// </summary>
		Rectangle[] areaParts;
		Rebex.TerminalEmulation.TerminalPalette palette;
		/// <summary>
		/// Brushes for palette indexes 0 to 15, created on first use by GetBrush and owned by this
		/// cache; brushes for higher indexes are never stored here.
		/// </summary>
		uooxh[] brushCache;
		EventHandler resizing;
		EventHandler resized;

		/// <summary>
		/// Disposes each cached brush and nulls its slot, so the next GetBrush call for that index
		/// creates a new brush from the current palette.
		/// </summary>
		private void DisposeBrushCache()
		{
			for (int i = 0; i < brushCache.Length; i++)
			{
				uooxh brush = brushCache[i];
				if (brush != null)
				{
					brush.Dispose();
					brushCache[i] = null;
				}
			}
		}

		/// <summary>
		/// Under the lock, disposes the background brush, then on the first call also the cached
		/// brushes and the canvas, and sets disposed so that MoveArea, FillBackground and fucyv
		/// stop drawing afterwards.
		/// </summary>
		public void zugzx()
		{
			lock (syncRoot)
			{
				if (backgroundBrush != null) backgroundBrush.Dispose();

				if (disposed) return;

				DisposeBrushCache();
				canvas.Dispose();
				disposed = true;
			}

			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Replaces the terminal options and clears the brush cache and cached background color,
		/// because both are derived from option values such as the color scheme and inverse flag.
		/// </summary>
		public void kthwl(Rebex.TerminalEmulation.TerminalOptions value)
		{
			lock (syncRoot)
			{
				options = value;
				ResetColorCache();
			}
		}

		public object cwlnz { get { return syncRoot; } }
		internal bool zevmy
		{
			get
			{
				return this.cursorSuspended;
			}
			set
			{
				cursorSuspended = value;
			}
		}

		public int buggw { get { return cellWidth; } }
		public int voggc { get { return cellHeight; } }
		public int rydxw { get { return pixelWidth; } }
		public int llhgl { get { return pixelHeight; } }
		public IScreen ticro { get { return screen; } set { screen = value; } }
		public tpmzs etiue { get { return host; } set { host = value; } }

		cakus bobyr.gyxdx
		{
			get
			{
				return bufferMode;
			}
		}

		/// <summary>
		/// Hides the cursor. EraseCursor must run before cursorSuspended is set, because
		/// EraseCursor does nothing while the cursor is already suspended and the cursor image
		/// would stay on the canvas.
		/// </summary>
		void tbvye.lqmpv()
		{
			lock (syncRoot)
			{
				if (cursorSuspended) return;

				if (!cursorVisible) return;

				EraseCursor();

				cursorSuspended = true;
			}
		}

		/// <summary>
		/// Reverses lqmpv: clears the suspended flag and, if the cursor is meant to be visible,
		/// repaints it through dgqbm.
		/// </summary>
		void tbvye.gbopg()
		{
			lock (syncRoot)
			{
				if (!cursorSuspended) return;

				cursorSuspended = false;

				if (cursorVisible) dgqbm();
			}
		}

		/// <summary>
		/// Freezes scrolling only when the view shows the live screen (offset 0); while frozen,
		/// ScrollUp raises scrollOffset instead of moving pixels, so the visible content stays
		/// still.
		/// </summary>
		void tbvye.wsqgj()
		{
			lock (syncRoot)
			{
				if (scrollFrozen || scrollOffset != 0) return;

				scrollFrozen = true;
			}
		}

		/// <summary>
		/// Ends the freeze and jumps back to the live view; the host is notified after the lock is
		/// released.
		/// </summary>
		void tbvye.fvuhq()
		{
			lock (syncRoot)
			{
				if (!scrollFrozen) return;

				scrollFrozen = false;

				SetScrollOffset(0);
			}

			host.syeyx();
		}

		/// <summary>
		/// Switches to another canvas, sizes it to the current pixel size and caches its pfikh
		/// flag, which decides whether drawing happens at all.
		/// </summary>
		public void wefrz(ufqtz target)
		{
			canvas = target;

			canvas.fczvq(pixelWidth, pixelHeight);
			canvasDisabled = canvas.pfikh;
		}

		/// <summary>
		/// Order matters here: cell size comes from the font before pixel size is computed;
		/// brushCache exists before ResetColorCache disposes its entries; cells start as empty
		/// arrays before pqpim sets the grid size. history is assigned only after pqpim, so at this
		/// point pqpim sees it as null.
		/// </summary>
		public icvyy(ufqtz em, IScreen s, tpmzs os, int w, int h, zjutd df)
		{
			dbbgl.igzqt();

			font = df;
			// Without a font each cell counts as 1×1 pixels, so an 80×24 grid gives an 80×24 pixel
			// canvas.
			if (df != null)
			{
				cellWidth = df.Width;
				cellHeight = df.Height;
			}
			else
			{
				cellWidth = 1;
				cellHeight = 1;
			}

			canvas = em;
			pixelWidth = w * cellWidth;
			pixelHeight = h * cellHeight;
			canvas.fczvq(pixelWidth, pixelHeight);
			canvasDisabled = canvas.pfikh;
			screen = s;
			self = this;
			host = os;
			cursor = new Point(0, 0);
			brushCache = new uooxh[16];
			// Foreground index 7 and background index 0 (the field default) are the starting
			// attributes that ClearCells below uses for the blank cells.
			foreColor = 7;
			palette = Rebex.TerminalEmulation.TerminalPalette.Ansi;
			ResetColorCache();
			selectionMode = NoSelection;
			areaParts = new Rectangle[4];
			tabStops = new List<int>();
			cells = new Rebex.TerminalEmulation.TerminalCell[0];
			alternateCells = new Rebex.TerminalEmulation.TerminalCell[0];
			pqpim(w, h);
			history = new List<Rebex.TerminalEmulation.TerminalCell[]>();
			cursorVisible = true;
			historySize = 256;

			// Fills the whole new grid with blanks in the starting colors.
			ClearCells(0, 0, columns, rows);

			if (screen != null)
				screen.Resize(w, h);
		}

		/// <summary>
		/// Builds a row of count spaces with foreground 7 and background 0, ignoring the current
		/// attributes, unlike ClearCells, which uses them.
		/// </summary>
		private static Rebex.TerminalEmulation.TerminalCell[] CreateBlankRow(int count)
		{
			Rebex.TerminalEmulation.TerminalCell blank = new Rebex.TerminalEmulation.TerminalCell();
			blank.Character = (char)32;
			blank.BackColor = 0;
			blank.ForeColor = 7;
			blank.Italic = false;
			blank.Underline = Rebex.TerminalEmulation.ConsoleUnderline.None;
			blank.Bold = false;
			blank.Blink = false;

			Rebex.TerminalEmulation.TerminalCell[] row;
			row = new Rebex.TerminalEmulation.TerminalCell[count];

			for (int i = 0; i < count; i++)
				row[i] = blank;

			return row;
		}

		/// <summary>
		/// Forwards the action request to the host unchanged.
		/// </summary>
		void bobyr.wsozx(Rebex.TerminalEmulation.ActionRequestEventArgs e)
		{
			host.iywqb(e);
		}

		/// <summary>
		/// Adds or removes a handler without a lock: each pass combines with the delegate it read
		/// and retries if another thread replaced the field between the read and CompareExchange.
		/// </summary>
		public event EventHandler idtiq
		{
			add
			{
				EventHandler current = resizing;
				EventHandler previous;
				do
				{
					previous = current;
					EventHandler combined = (EventHandler)Delegate.Combine(previous, value);
					current = System.Threading.Interlocked.CompareExchange(ref resizing, combined, previous);
				} while ((object)current != previous);
			}
			remove
			{
				EventHandler current = resizing;
				EventHandler previous;
				do
				{
					previous = current;
					EventHandler reduced = (EventHandler)Delegate.Remove(previous, value);
					current = System.Threading.Interlocked.CompareExchange(ref resizing, reduced, previous);
				} while ((object)current != previous);
			}
		}

		/// <summary>
		/// Same retry pattern as idtiq, applied to the handlers called after a resize.
		/// </summary>
		public event EventHandler fodpi
		{
			add
			{
				EventHandler current = resized;
				EventHandler previous;
				do
				{
					previous = current;
					EventHandler combined = (EventHandler)Delegate.Combine(previous, value);
					current = System.Threading.Interlocked.CompareExchange(ref resized, combined, previous);
				} while ((object)current != previous);
			}
			remove
			{
				EventHandler current = resized;
				EventHandler previous;
				do
				{
					previous = current;
					EventHandler reduced = (EventHandler)Delegate.Remove(previous, value);
					current = System.Threading.Interlocked.CompareExchange(ref resized, reduced, previous);
				} while ((object)current != previous);
			}
		}

		public zjutd cnjgz { get { return font; } }

		/// <summary>
		/// Changes the font; the grid keeps its size, and the canvas is resized to the new cell
		/// size, e.g. 80 columns with 9-pixel-wide cells gives 720 pixels.
		/// </summary>
		public void xxtvh(zjutd value)
		{
			// The new pixel size is computed from value before the lock is taken.
			int newWidth = columns * value.Width;
			int newHeight = rows * value.Height;
			lock (syncRoot)
			{
				font = value;
				if (value != null)
				{
					cellWidth = font.Width;
					cellHeight = font.Height;
				}
				else
				{
					cellWidth = 1;
					cellHeight = 1;
				}
				pixelWidth = newWidth;
				pixelHeight = newHeight;
				canvas.fczvq(pixelWidth, pixelHeight);
			}
		}

		/// <summary>
		/// Resizes the grid: resizing handlers run before the lock, resized handlers after it, and
		/// the host is notified only when pqpim reports a change. With 8×16 cells, 100×30 gives a
		/// 800×480 canvas.
		/// </summary>
		public void ozseu(int width, int height)
		{
			EventHandler before = resizing;
			EventHandler after = resized;
			if (before != null)
			{
				before(this, System.EventArgs.Empty);
			}

			bool changed;
			lock (syncRoot)
			{
				// The selection is cleared first because its coordinates refer to the old grid
				// size.
				ClearSelection();
				changed = pqpim(width, height);
				pixelWidth = width * cellWidth;
				pixelHeight = height * cellHeight;
				canvas.fczvq(pixelWidth, pixelHeight);

				if (screen != null)
					screen.Resize(width, height);
			}
			if (changed)
				host.syeyx();

			if (after != null)
			{
				after(this, System.EventArgs.Empty);
			}
		}

		/// <summary>
		/// Puts a row in front of history, then trims it to historySize; with size 256 and 257 rows
		/// after the insert, the oldest row at index 256 is removed. With historySize 0, nothing is
		/// stored.
		/// </summary>
		void AddToHistory(Rebex.TerminalEmulation.TerminalCell[] row)
		{
			if (historySize > 0)
			{
				history.Insert(0, row);
				if (history.Count >= historySize)
					history.RemoveRange(historySize, history.Count - historySize);
			}
		}

		/// <summary>
		/// Inserts all rows at the front while keeping their order, so the first row given becomes
		/// the newest, then trims to historySize the same way as AddToHistory.
		/// </summary>
		void AddRangeToHistory(IEnumerable<Rebex.TerminalEmulation.TerminalCell[]> rowsToAdd)
		{
			if (historySize > 0)
			{
				history.InsertRange(0, rowsToAdd);
				if (history.Count >= historySize)
					history.RemoveRange(historySize, history.Count - historySize);
			}
		}

		/// <summary>
		/// When the grid grows, adds a stop every 8 columns after the last existing stop (or from 8
		/// if there is none). For example, widening 80 to 100 with the last stop at 72 adds 80, 88
		/// and 96. When the grid shrinks, every stop at or past the new width is removed.
		/// </summary>
		void ResizeTabStops(int newColumns)
		{
			if (newColumns > columns)
			{
				int stop;
				if (tabStops.Count == 0)
					stop = 8;
				else
					stop = tabStops[tabStops.Count - 1] + 8;

				for (; stop < newColumns; stop += 8)
					tabStops.Add(stop);
			}
			else if (newColumns < columns && tabStops.Count > 0)
			{
				// The insertion point from BinarySearch is the first stop at or past newColumns;
				// narrowing to 40 with stops 8,16,24,32,40 removes 40 only.
				int index = tabStops.BinarySearch(newColumns);
				if (index < 0) index = ~index;
				if (index == 0)
					tabStops.Clear();
				else
					for (int i = tabStops.Count - 1; i >= index; i--)
						tabStops.RemoveAt(i);
			}
		}

		/// <summary>
		/// Returns the first stop strictly right of the cursor, or columns if there is none. With
		/// stops 8 and 16, cursor 5 gives 8, cursor 8 gives 16, and cursor 20 gives columns.
		/// </summary>
		int NextTabStop()
		{
			if (cursor.X >= columns || tabStops.Count == 0)
				return columns;

			int index = tabStops.BinarySearch(cursor.X);
			// A miss gives the complement of the next greater stop's index; stepping back one
			// makes index point at the last stop left of the cursor (or -1), so index + 1 is the
			// next stop in both cases.
			if (index < 0) index = ~index - 1;

			if (index + 1 < tabStops.Count)
				return tabStops[index + 1];
			else
				return columns;
		}

		/// <summary>
		/// Setting a new palette object clears the color cache; assigning the same instance does
		/// nothing and null is rejected.
		/// </summary>
		public Rebex.TerminalEmulation.TerminalPalette asahd
		{
			get { return palette; }
			set
			{
				if (value == null)
					throw new ArgumentNullException("value");

				lock (syncRoot)
				{
					if ((object)palette == value) return;
					palette = value;
					ResetColorCache();
				}
			}
		}

		/// <summary>
		/// Records the current palette and options versions so fucyv does not reset again until one
		/// of them changes, disposes the cached brushes and forgets the computed background color.
		/// </summary>
		private void ResetColorCache()
		{
			paletteVersion = palette.hyzrm;
			DisposeBrushCache();
			brushCache[0] = null;
			if (options != null) optionsVersion = options.qyoal;
			backgroundColor = null;
		}

		int bobyr.oegyr { get { return foreColor; } set { foreColor = value; } }

		/// <summary>
		/// Changing the background index invalidates the cached background color so otfwc
		/// recomputes it on the next read.
		/// </summary>
		int bobyr.difjz
		{
			get { return backColor; }
			set
			{
				lock (syncRoot)
				{
					if (backColor == value) return;
					backColor = value;
					backgroundColor = null;
				}
			}
		}

		/// <summary>
		/// Computes the background fill color on first use and caches it until ResetColorCache or a
		/// background change. Without a color scheme it is the palette color of backColor, or of
		/// foreColor when options.gbxtl is set; with a scheme the current colors and attributes
		/// first pass through options.dmbfk.
		/// </summary>
		internal Color otfwc
		{
			get
			{
				if (backgroundColor == null)
				{
					bool inverse = options != null && options.gbxtl;
					if ((options == null) || (options.ColorScheme == default(Rebex.TerminalEmulation.TerminalColorScheme)))
						backgroundColor = palette.GetColor(inverse ? foreColor : backColor);
					else
					{
						wuvml style;
						int fore = foreColor, back = backColor;
						options.dmbfk(palette, italic, underline, intensity == xqmqt.gguqd, blinkMode != default(uylqh), ref fore, ref back, out style);
						backgroundColor = palette.GetColor(inverse ? fore : back);
					}
				}
				return backgroundColor.Value;
			}
		}

		Rebex.TerminalEmulation.ConsoleUnderline bobyr.mlrio
		{
			get { return underline; }
			set { underline = value; }
		}

		xqmqt bobyr.lfwwl
		{
			get { return intensity; }
			set { intensity = value; }
		}

		uylqh bobyr.lvydw
		{
			get { return blinkMode; }
			set { blinkMode = value; }
		}

		bool bobyr.nxosq
		{
			get { return italic; }
			set { italic = value; }
		}

		/// <summary>
		/// True whenever the tracking mode differs from the enum's default value.
		/// </summary>
		public bool qnngj
		{
			get { return trackingMode != default(xtkxd); }
		}

		public xtkxd bkgdk
		{
			get { return trackingMode; }
		}

		xtkxd bobyr.nlpuc
		{
			get
			{
				return trackingMode;
			}
			set
			{
				trackingMode = value;
			}
		}

		int bobyr.glsoi { get { return scrollTop; } }

		/// <summary>
		/// scrollBottom is stored exclusive, so this reports the last row inside the region.
		/// </summary>
		int bobyr.qgqal { get { return scrollBottom - 1; } }

		/// <summary>
		/// Sets the scroll region from inclusive rows; a negative top means row 0 and a negative
		/// bottom means the last row. With 24 rows, (2, 20) gives scrollTop 2 and scrollBottom 21,
		/// and (-1, -1) gives 0 and 24.
		/// </summary>
		void bobyr.bxkgw(int top, int bottom)
		{
			lock (syncRoot)
			{
				// Throws when bottom is not below top, except for -1, or when bottom lies past the
				// last row.
				if (bottom <= top && bottom != -1) throw new Rebex.TerminalEmulation.TerminalException(Rebex.TerminalEmulation.TerminalExceptionStatus.ProcessingError, "Invalid scroll area.");

				if (bottom >= rows) throw new Rebex.TerminalEmulation.TerminalException(Rebex.TerminalEmulation.TerminalExceptionStatus.ProcessingError, "Invalid scroll area.");

				if (top < 0)
					scrollTop = 0;
				else
					scrollTop = top;

				if (bottom < 0)
					scrollBottom = rows;
				else
					scrollBottom = bottom + 1;
			}
		}

		public int fsnwt { get { return scrollOffset; } }

		/// <summary>
		/// Number of history rows that can be shown, never more than historySize.
		/// </summary>
		public int dqqyi
		{
			get
			{
				lock (syncRoot)
				{
					return Math.Min(history.Count, historySize);
				}
			}
		}

		public int yulia
		{
			get
			{
				return historySize;
			}
			set
			{
				ilzjs(value, true);
			}
		}

		/// <summary>
		/// Returns the view to the live screen, then applies a new history limit and trims extra
		/// rows. In mode cmyin history also holds the screen rows pushed by txbds, so the limit
		/// grows by rows: size 100 with 24 rows keeps 124. The host is notified outside the lock
		/// only when refresh is set and something changed.
		/// </summary>
		public bool ilzjs(int size, bool refresh)
		{
			bool changed = false;

			lock (syncRoot)
			{
				changed = SetScrollOffset(0);

				if (historySize != size)
				{
					int limit = historySize = size;
					if (bufferMode == cakus.cmyin) limit += rows;
					if (history.Count > limit)
					{
						ClearSelection();
						history.RemoveRange(limit, history.Count - (limit));
						changed = true;
					}
				}
			}

			if (refresh & changed) host.syeyx();

			return changed;
		}

		/// <summary>
		/// Converts a selection span into one rectangle per buffer row, moved into view coordinates
		/// by scrollOffset. In Regular mode, with start (5,2) and end (3,4) on 80 columns, row 2
		/// covers columns 5–79, row 3 all 80, and row 4 columns 0–3; in Block mode every row covers
		/// start.X to end.X. A start after end adds nothing.
		/// </summary>
		void AddSelectionRows(Point start, Point end, List<Rectangle> areas)
		{
			if ((start.Y > end.Y) || ((start.Y == end.Y) && (start.X > end.X)))
				return;

			for (int row = start.Y; row <= end.Y; row++)
			{
				int left;
				if ((row == start.Y) || (selectionMode == Rebex.TerminalEmulation.TextSelectionMode.Block))
					left = start.X;
				else
					left = 0;
				int right;
				if ((row == end.Y) || (selectionMode == Rebex.TerminalEmulation.TextSelectionMode.Block))
					right = end.X + 1;
				else
					right = columns;

				areas.Add(new Rectangle(left, row + scrollOffset, right - left, 1));
			}
		}

		/// <summary>
		/// For a block selection change, repaints only the parts of area outside the overlap with
		/// the other block: the four parts above, below, left and right of common, each clipped to
		/// area. The part above starts at -historySize so rows in history are included.
		/// </summary>
		void AddBlockDifference(Rectangle area, Rectangle common, List<Rectangle> areas)
		{
			if ((common.Width == 0) || (common.Height == 0))
			{
				// With no overlap, the whole area is repainted, using ouuyf.pevpz to turn its
				// location and size into an end point.
				AddSelectionRows(area.Location, ouuyf.pevpz(area.Location, area.Size), areas);
				return;
			}

			areaParts[0] = new Rectangle(0, -historySize, columns, common.Top + historySize);
			areaParts[1] = new Rectangle(0, common.Bottom, columns, rows - common.Bottom);
			areaParts[2] = new Rectangle(0, common.Top, common.Left, common.Height);
			areaParts[3] = new Rectangle(common.Right, common.Top, columns - common.Right, common.Height + historySize);

			for (int i = 0; i < 4; i++)
			{
				Rectangle part = Rectangle.Intersect(areaParts[i], area);
				if ((part.Width == 0) || (part.Height == 0)) continue;

				AddSelectionRows(part.Location, ouuyf.pevpz(part.Location, part.Size), areas);
			}
		}

		/// <summary>
		/// Moves the selection up by the given number of rows after the grid scrolled. Points
		/// pushed past the oldest history row stop at -history.Count; in a non-default buffer mode,
		/// points that were on screen stop at row 0. In Regular mode a clamped point also moves to
		/// column 0, and a selection that collapses or inverts is dropped.
		/// </summary>
		void ShiftSelection(int lines)
		{
			if (selectionMode < Rebex.TerminalEmulation.TextSelectionMode.Regular) return;

			int minStart = -history.Count;
			int minEnd = minStart;
			if (bufferMode != default(cakus))
			{
				if (selectionStart.Y >= 0) minStart = 0;
				if (selectionEnd.Y >= 0) minEnd = 0;
			}
			selectionStart.Y -= lines;
			selectionEnd.Y -= lines;

			if (selectionStart.Y < minStart)
			{
				selectionStart.Y = minStart;
				if (selectionMode == Rebex.TerminalEmulation.TextSelectionMode.Regular)
					selectionStart.X = 0;
			}
			if (selectionEnd.Y < minEnd)
			{
				selectionEnd.Y = minEnd;
				if (selectionMode == Rebex.TerminalEmulation.TextSelectionMode.Regular)
					selectionEnd.X = 0;
			}

			if ((selectionStart.Y > selectionEnd.Y) || ((selectionStart.Y == selectionEnd.Y) && (selectionStart.X >= selectionEnd.X)))
				selectionMode = NoSelection;
		}

		/// <summary>
		/// Sets the mode to NoSelection before repainting, so fucyv draws the old rows without
		/// highlight.
		/// </summary>
		void ClearSelection()
		{
			if (selectionMode < Rebex.TerminalEmulation.TextSelectionMode.Regular) return;

			selectionMode = NoSelection;

			List<Rectangle> areas = new List<Rectangle>();
			AddSelectionRows(selectionStart, selectionEnd, areas);

			kfwwp(areas);
		}

		public Rebex.TerminalEmulation.TextSelectionMode xivoc
		{
			get { return selectionMode; }
		}

		/// <summary>
		/// Classifies a cell for word selection: 0 for space, controls, DEL and positions past the
		/// row's end; 2 for letters, digits, any code of 128 or more, '-', '.', '/', '_' and cells
		/// whose wxank.ypcav is set; 1 for other punctuation.
		/// </summary>
		static int GetCharClass(Rebex.TerminalEmulation.TerminalCell[] row, int index)
		{
			if (index >= row.Length) return 0;

			Rebex.TerminalEmulation.TerminalCell cell = row[index];
			if (cell.wxank.ypcav) return 2;

			char c = cell.Character;
			if ((c <= ' ') || (c == 127)) return 0;

			if (c >= 128) return 2;
			if (Char.IsLetterOrDigit(c)) return 2;

			switch (c)
			{
				default:
					return 1;

				case '-':
				case '.':
				case '/':
				case '_':
					return 2;
			}
		}

		/// <summary>
		/// Moves a position to the edge of the run of same-class cells around it, backward or
		/// forward. Negative Y indexes history (Y = -1 is history[0]). Out-of-range positions come
		/// back unchanged, unit aonol returns the position as is, and ptmiv returns column 0 or the
		/// last column of the same row.
		/// </summary>
		public Point yyujm(Point position, tanne unit, bool backward)
		{
			lock (syncRoot)
			{
				switch (unit)
				{
					default:
						{
							if ((position.Y < -history.Count) ||
								(position.Y >= rows) ||
								(position.X < 0) || (position.X >= columns))
							{
								return position;
							}

							Rebex.TerminalEmulation.TerminalCell[] line;
							int lineStart;

							// Rows in history are separate arrays starting at index 0; grid rows
							// share cells, so lineStart points at the row's first cell.
							if (position.Y < 0)
							{
								line = history[-position.Y - 1];
								lineStart = 0;
							}
							else
							{
								line = cells;
								lineStart = position.Y * columns;
							}

							int charClass = GetCharClass(line, lineStart + position.X);

							if (backward)
							{
								Point result = position;
								for (int column = position.X; column >= 0; column--)
								{
									if (GetCharClass(line, lineStart + column) != charClass)
										break;

									result.X = column;

									// At column 0 the run may continue on the row above, but only
									// if that row is full width, its last cell carries the ajiyo
									// flag, and that cell is of the same class.
									if (column == 0)
									{
										// From grid row 0 or from history, the row above is
										// history[-Y]: row 0 reads history[0], row -1 reads
										// history[1]. lineStart stays 0 because history rows are
										// indexed from their own start.
										if ((result.Y <= 0) && ((-result.Y) < history.Count))
										{
											line = history[-result.Y];
											int last = line.Length - 1;
											if ((line.Length < columns) || (!line[last].ajiyo) || (GetCharClass(line, last) != charClass)) break;

											column = columns - 1;
											result.Y--;
											result.X = column;
										}
										else if ((result.Y > 0) &&
											(line[lineStart - 1].ajiyo) &&
											(GetCharClass(line, lineStart - 1) == charClass))
										{
											column = columns - 1;
											lineStart -= columns;
											result.Y--;
											result.X = column;
										}
									}
								}

								return result;
							}
							else
							{
								Point result = position;

								for (int column = position.X; column < columns; column++)
								{
									if (GetCharClass(line, lineStart + column) != charClass)
										break;

									result.X = column;

									// At the last column the run may continue on the next row when
									// the current row's last cell has the ajiyo flag and the next
									// row starts with the same class.
									if (column == columns - 1)
									{
										if (result.Y < 0)
										{
											if ((line.Length < columns) ||
												(!line[line.Length - 1].ajiyo)) break;

											// The row below history row -1 is grid row 0, read
											// from cells with lineStart still 0; deeper rows come
											// from history[-Y - 2].
											if (result.Y == -1)
												line = cells;
											else
												line = history[-result.Y - 2];

											if (GetCharClass(line, 0) != charClass) break;

											column = 0;
											result.Y++;
											result.X = column;
										}
										else if ((result.Y < rows - 1) &&
											(line[lineStart + column].ajiyo) &&
											(GetCharClass(line, lineStart + column + 1) == charClass))
										{
											lineStart += columns;
											column = 0;
											result.Y++;
											result.X = column;
										}
									}
								}

								return result;
							}
						}

					case tanne.aonol:
						return position;

					case tanne.ptmiv:
						return new Point(backward ? 0 : (columns - 1), position.Y);
				}
			}
		}

		/// <summary>
		/// Sets the selection. Points are ordered (Block only by column), clamped to columns
		/// 0..columns and rows -dqqyi..rows, then snapped outward to word or line edges when a unit
		/// is given. A Regular selection with equal ends and no unit becomes no selection. Only the
		/// rows that change are repainted.
		/// </summary>
		public void uwbrn(Point start, Point end, Rebex.TerminalEmulation.TextSelectionMode mode, tanne unit)
		{
			lock (syncRoot)
			{
				bool swap = false;

				if (mode == Rebex.TerminalEmulation.TextSelectionMode.Block)
				{
					if (start.X > end.X) swap = true;
				}
				else
				{
					if ((start.Y > end.Y) || ((start.Y == end.Y) && (start.X > end.X))) swap = true;
				}

				if (swap)
				{
					Point temp = start;
					start = end;
					end = temp;
				}

				start = new Point(
					Math.Max(Math.Min(start.X, columns), 0),
					Math.Max(Math.Min(start.Y, rows), -dqqyi));

				end = new Point(
					Math.Max(Math.Min(end.X, columns), 0),
					Math.Max(Math.Min(end.Y, rows), -dqqyi));

				if (unit != default(tanne))
				{
					start = yyujm(start, unit, true);
					end = yyujm(end, unit, false);
				}
				else if ((mode == Rebex.TerminalEmulation.TextSelectionMode.Regular) && (start == end))
					mode = NoSelection;

				// A block is stored as its top-left and bottom-right corners, whatever direction
				// it was dragged in.
				if (mode == Rebex.TerminalEmulation.TextSelectionMode.Block)
				{
					Point topLeft = new Point(
										Math.Min(end.X, start.X),
										Math.Min(end.Y, start.Y));

					Point bottomRight = new Point(
						Math.Max(end.X, start.X),
						Math.Max(end.Y, start.Y));

					start = topLeft;
					end = bottomRight;
				}

				// Nothing to repaint when nothing changed.
				if ((start == selectionStart) && (end == selectionEnd) && (mode == selectionMode)) return;

				List<Rectangle> areas = new List<Rectangle>();

				// When the mode changes, both the new and the old span are repainted in full.
				if (selectionMode != mode)
				{
					if (mode != NoSelection)
						AddSelectionRows(start, end, areas);
					if (selectionMode != NoSelection)
						AddSelectionRows(selectionStart, selectionEnd, areas);
				}
				else if (selectionMode == Rebex.TerminalEmulation.TextSelectionMode.Regular)
				{
					// Old and new Regular spans that do not overlap are both repainted; otherwise
					// only the pieces between the old and new ends. For example, growing
					// (0,2)-(10,2) to (0,2)-(20,2) repaints columns 10 to 20 only.
					if ((start.Y > selectionEnd.Y) ||
						((start.Y == selectionEnd.Y) && (start.X >= selectionEnd.X)) ||
						(end.Y < selectionStart.Y) ||
						((end.Y == selectionStart.Y) && (end.X <= selectionStart.X)))
					{
						AddSelectionRows(selectionStart, selectionEnd, areas);
						AddSelectionRows(start, end, areas);
					}
					else
					{
						if ((start.Y < selectionStart.Y) || ((start.Y == selectionStart.Y) && (start.X < selectionStart.X)))
							AddSelectionRows(start, selectionStart, areas);
						if ((end.Y > selectionEnd.Y) || ((end.Y == selectionEnd.Y) && (end.X > selectionEnd.X)))
							AddSelectionRows(selectionEnd, end, areas);
						if ((end.Y < selectionEnd.Y) || ((end.Y == selectionEnd.Y) && (end.X < selectionEnd.X)))
							AddSelectionRows(end, selectionEnd, areas);
						if ((start.Y > selectionStart.Y) || ((start.Y == selectionStart.Y) && (start.X > selectionStart.X)))
							AddSelectionRows(selectionStart, start, areas);
					}
				}
				else if (selectionMode == Rebex.TerminalEmulation.TextSelectionMode.Block)
				{
					// The old and new blocks become rectangles whose difference, computed by
					// AddBlockDifference, is what needs repainting.
					Rectangle oldArea = new Rectangle(
						selectionStart.X, selectionStart.Y,
						selectionEnd.X - selectionStart.X, selectionEnd.Y - selectionStart.Y);

					Rectangle newArea = new Rectangle(
						start.X, start.Y,
						end.X - start.X, end.Y - start.Y);

					Rectangle common = Rectangle.Intersect(oldArea, newArea);

					this.AddBlockDifference(oldArea, common, areas);
					this.AddBlockDifference(newArea, common, areas);
				}

				selectionMode = mode;
				selectionStart = start;
				selectionEnd = end;

				kfwwp(areas);
			}
		}

		/// <summary>
		/// Scrolls the view back by offset history rows; the host is notified after the lock is
		/// released, and only when refresh is set and the offset actually changed.
		/// </summary>
		public bool rmzhy(int offset, bool refresh)
		{
			bool changed;
			lock (syncRoot)
			{
				changed = SetScrollOffset(offset);
			}

			if (refresh & changed) host.syeyx();

			return changed;
		}

		/// <summary>
		/// Clamps offset to 0..history.Count and shifts the canvas instead of repainting everything
		/// when possible. With 24 rows, going from 5 to 2 (delta 3) moves view rows 3–23 up to 0
		/// and repaints rows 21–23; going from 2 to 5 moves rows 0–20 down by 3 and repaints rows
		/// 0–2. A shift of a full screen or more repaints all rows.
		/// </summary>
		bool SetScrollOffset(int offset)
		{
			lock (syncRoot)
			{
				offset = Math.Min(Math.Max(offset, 0), history.Count);
				if (scrollOffset == offset) return false;

				int delta = scrollOffset - offset;
				scrollOffset = offset;
				if (Math.Abs(delta) >= rows)
					wwpcv(0, 0, columns, rows);
				else if (delta > 0)
				{
					this.MoveArea(0, delta, columns, rows - delta,
						0, 0);
					wwpcv(0, rows - delta, columns, delta);
				}
				else
				{
					this.MoveArea(0, 0, columns, rows + delta, 0, -delta);
					wwpcv(0, 0, columns, -delta);
				}

				return true;
			}
		}

		/// <summary>
		/// Moves a block of cells on the canvas in pixels; the canvas returns the areas it could
		/// not copy, and each is widened to whole cells and repainted. With 8-pixel cells, an
		/// exposed span from pixel 12 to 20 becomes columns 1–2.
		/// </summary>
		void MoveArea(int x, int y, int width, int height, int targetX, int targetY)
		{
			if (canvasDisabled) return;
			if (disposed) return;

			x *= cellWidth;
			y *= cellHeight;
			width *= cellWidth;
			height *= cellHeight;
			targetX *= cellWidth;
			targetY *= cellHeight;

			foreach (Rectangle exposed in canvas.mdsyk(x, y, width, height, targetX, targetY))
			{
				int left = exposed.Left / cellWidth;
				int top = exposed.Top / cellHeight;
				int exposedWidth = (exposed.Right - 1) / cellWidth + 1 - left;
				int exposedHeight = (exposed.Bottom - 1) / cellHeight + 1 - top;

				fucyv(canvas, font, left, top, exposedWidth, exposedHeight);
			}
		}

		/// <summary>
		/// Paints an area with the current background color, keeping one brush and replacing it
		/// only when otfwc returns a different color.
		/// </summary>
		void FillBackground(int x, int y, int width, int height)
		{
			if (canvasDisabled) return;
			if (disposed) return;

			Color color = otfwc;

			if (backgroundBrush == null)
				backgroundBrush = canvas.mohxj(color);
			else if (backgroundBrush.idwtk != color)
			{
				backgroundBrush.Dispose();
				backgroundBrush = canvas.mohxj(color);
			}

			x *= cellWidth;
			y *= cellHeight;
			width *= cellWidth;
			height *= cellHeight;

			canvas.dobab(backgroundBrush, x, y, width, height);
		}

		/// <summary>
		/// Copies through a temporary buffer so that overlapping source and target rows, as in
		/// scrolling by one row, are not overwritten before they are read.
		/// </summary>
		private void CopyCells(int x, int y, int width, int height, int targetX, int targetY)
		{
			Rebex.TerminalEmulation.TerminalCell[] buffer = new Rebex.TerminalEmulation.TerminalCell[width * height];
			for (int row = 0; row < height; row++)
				System.Array.Copy(cells, (row + y) * columns + x, buffer, row * width, width);

			for (int row = 0; row < height; row++)
				System.Array.Copy(buffer, row * width, cells, (row + targetY) * columns + targetX, width);
		}

		/// <summary>
		/// Writes spaces in the current foreground and background colors with all other attributes
		/// reset; it does no bounds check, so callers first validate with IsValidArea or pass the
		/// whole grid.
		/// </summary>
		private void ClearCells(int x, int y, int width, int height)
		{
			Rebex.TerminalEmulation.TerminalCell blank = new Rebex.TerminalEmulation.TerminalCell();
			blank.Character = (char)32;
			blank.BackColor = backColor;
			blank.ForeColor = foreColor;
			blank.Italic = false;
			blank.Underline = Rebex.TerminalEmulation.ConsoleUnderline.None;
			blank.Bold = false;
			blank.Blink = false;

			int position = y * columns + x;
			for (int row = 0; row < height; row++)
			{
				for (int column = 0; column < width; column++)
					cells[position + column] = blank;
				position += columns;
			}
		}

		/// <summary>
		/// Accepts only non-empty areas fully inside the grid, e.g. on 80×24, (70,0,10,1) is valid
		/// and (71,0,10,1) is not.
		/// </summary>
		bool IsValidArea(int x, int y, int width, int height)
		{
			if (x < 0 ||
				y < 0 ||
				width <= 0 ||
				height <= 0)
				return false;

			if (x + width > columns)
				return false;

			if (y + height > rows)
				return false;

			return true;
		}

		/// <summary>
		/// Clears the area on the mirror screen in the current colors, then in the buffer and on
		/// the canvas.
		/// </summary>
		void bobyr.jsxfe(int x, int y, int width, int height)
		{
			if (screen != null)
			{
				screen.SetColor(foreColor, backColor);
				screen.Clear(x, y, width, height);
			}

			this.EraseArea(x, y, width, height);
		}

		/// <summary>
		/// Buffer coordinates are moved by scrollOffset for the canvas because the view may be
		/// scrolled back.
		/// </summary>
		void EraseArea(int x, int y, int width, int height)
		{
			lock (syncRoot)
			{
				if (!IsValidArea(x, y, width, height)) return;

				ClearSelection();

				ClearCells(x, y, width, height);

				FillBackground(x, y + scrollOffset, width, height);
				dgqbm();
			}
		}

		/// <summary>
		/// After a copy, erases the parts of the source that the target did not cover: the four
		/// parts of the grid around the overlap are each clipped to the source. Parts erased this
		/// way are added to erased so the screen mirror can clear them too.
		/// </summary>
		void EraseUncovered(Rectangle area, Rectangle common, List<Rectangle> erased)
		{
			if ((common.Width == 0) || (common.Height == 0))
			{
				this.EraseArea(area.X, area.Y, area.Width, area.Height);
				return;
			}

			areaParts[0] = new Rectangle(0, 0, columns, common.Top);
			areaParts[1] = new Rectangle(0, common.Bottom, columns, rows - common.Bottom);
			areaParts[2] = new Rectangle(0, common.Top, common.Left, common.Height);
			areaParts[3] = new Rectangle(common.Right, common.Top, columns - common.Right, common.Height);

			for (int i = 0; i < 4; i++)
			{
				Rectangle part = Rectangle.Intersect(areaParts[i], area);
				if ((part.Width == 0) || (part.Height == 0)) continue;

				if (erased != null) erased.Add(part);

				this.EraseArea(part.X, part.Y, part.Width, part.Height);
			}
		}

		/// <summary>
		/// Copies a rectangle of cells to another place in the grid, moves the matching pixels,
		/// erases the uncovered source, and then mirrors the copy and the erased parts on the
		/// screen after the lock is released. Source and target must both be inside the grid,
		/// otherwise nothing happens.
		/// </summary>
		void bobyr.cdyae(int x, int y, int width, int height, int targetX, int targetY)
		{
			List<Rectangle> erased = null;
			if (screen != null)
				erased = new List<Rectangle>();

			lock (syncRoot)
			{
				if (!IsValidArea(x, y, width, height)) return;

				if (!IsValidArea(targetX, targetY, width, height)) return;

				ClearSelection();

				Rectangle source = new Rectangle(x, y, width, height);
				Rectangle target = new Rectangle(targetX, targetY, width, height);
				Rectangle common = Rectangle.Intersect(source, target);

				EraseCursor();

				this.CopyCells(x, y, width, height, targetX, targetY);

				// Only grid rows below rows - scrollOffset are visible. With 24 rows and offset 4,
				// 20 rows are visible; if the lower of source and target ends at row 22, 2 rows
				// are hidden: the visible part is moved in pixels and the rest is repainted.
				if (scrollOffset > 0)
				{
					int visibleRows = rows - scrollOffset;
					if (visibleRows > 0)
					{
						int hiddenRows = Math.Min(Math.Max(0, Math.Max(source.Bottom, target.Bottom) - visibleRows), height);
						if (hiddenRows < height)
							MoveArea(x, y + scrollOffset, width, height - hiddenRows, targetX, targetY + scrollOffset);
						if (hiddenRows > 0)
							wwpcv(targetX, targetY + scrollOffset + height - hiddenRows, width, hiddenRows);
					}
				}
				else
					MoveArea(x, y + scrollOffset, width, height, targetX, targetY + scrollOffset);

				this.EraseUncovered(source, common, erased);

				dgqbm();
			}

			if (screen != null)
			{
				screen.SetColor(foreColor, backColor);
				screen.Copy(x, y, targetX, targetY, width, height);

				foreach (Rectangle area in erased)
					screen.Clear(area.X, area.Y, area.Width, area.Height);
			}
		}

		/// <summary>
		/// Handles a set of features: lrafh repaints everything with a fresh background color,
		/// rancf fills the test pattern, ncwjq sets a tab stop at the cursor (keeping the list
		/// sorted and free of duplicates), nrvcw removes the stop at the cursor, and acnku clears
		/// all stops.
		/// </summary>
		void bobyr.wsjlk(dwbdb feature)
		{
			lock (syncRoot)
			{
				switch (feature)
				{
					case dwbdb.lrafh:
						backgroundColor = null;
						wwpcv(0, 0, columns, rows);
						break;

					case dwbdb.rancf:
						FillTestPattern(feature);
						break;

					case dwbdb.ncwjq:
						if (tabStops.Count == 0)
						{
							tabStops.Add(cursor.X);
						}
						else
						{
							int index = tabStops.BinarySearch(cursor.X);
							if (index < 0)
								tabStops.Insert(~index, cursor.X);
						}
						break;

					case dwbdb.nrvcw:
						if (tabStops.Count > 0)
						{
							int index = tabStops.BinarySearch(cursor.X);
							if (index >= 0)
							{
								tabStops.RemoveAt(index);
							}
						}
						break;

					case dwbdb.acnku:
						tabStops.Clear();
						break;

					default: throw caavl.tomrt("feature", feature, "Argument is out of range of valid values.");
				}
			}
		}

		/// <summary>
		/// Fills every cell with 'E' in color 7 and pushes the result to the canvas and the screen
		/// mirror.
		/// </summary>
		private void FillTestPattern(dwbdb feature)
		{
			lock (syncRoot)
			{
				ClearSelection();

				if (feature == dwbdb.rancf)
				{
					Rebex.TerminalEmulation.TerminalCell cell = new Rebex.TerminalEmulation.TerminalCell();
					cell.Character = 'E';
					cell.ForeColor = 7;

					for (int i = 0; i < cells.Length; i++)
						cells[i] = cell;

					wwpcv(0, 0, columns, rows);

					WriteAreaToScreen(0, 0, columns, rows);
				}
				else throw caavl.tomrt("feature", feature, "Argument is out of range of valid values.");
			}
		}

		/// <summary>
		/// Returns the history row at index (0 is the newest), or null when the index is out of
		/// range.
		/// </summary>
		Rebex.TerminalEmulation.TerminalCell[] tbvye.yvfka(int index)
		{
			if ((index < 0) || (index >= history.Count))
				return null;

			return history[index];
		}

		/// <summary>
		/// Replaces a history row in place; out-of-range indexes are ignored.
		/// </summary>
		void tbvye.piopa(int index, Rebex.TerminalEmulation.TerminalCell[] row)
		{
			if ((index < 0) || (index >= history.Count))
				return;

			history[index] = row;
		}

		/// <summary>
		/// Returns a view of part of a grid row, cut at the row's end: on 80 columns, column 75
		/// with length 10 gives 5 cells.
		/// </summary>
		eztar tbvye.ddzkg(int row, int column, int length)
		{
			lock (syncRoot)
			{
				int start = row * columns + column;
				int count = Math.Min(length, columns - column);

				return new eztar(cells, start, count);
			}
		}

		/// <summary>
		/// Scrolls the region up by one row. A partial region is handled as a copy of its rows up
		/// by one, with no history entry. For the full screen the top row goes to history (except
		/// in mode cmyin), the grid shifts and the bottom row is blanked. Returns true when the
		/// host should learn that history changed.
		/// </summary>
		private bool ScrollUp()
		{
			if ((scrollTop != 0) || (scrollBottom != rows))
			{
				// With scrollTop 2 and scrollBottom 20, rows 3–19 move to 2–18, and EraseUncovered
				// blanks row 19.
				self.cdyae(0, scrollTop + 1, columns, scrollBottom - scrollTop - 1, 0, scrollTop);

				return false;
			}
			else
			{
				bool historyChanged = false;

				if (bufferMode != cakus.cmyin)
				{
					int oldCount = history.Count;

					AddToHistory(jftkd(0));

					if (oldCount != history.Count) historyChanged = true;
				}

				CopyCells(0, 1, columns, rows - 1, 0, 0);

				ClearCells(0, rows - 1, columns, 1);

				if (screen != null)
				{
					screen.SetColor(foreColor, backColor);
					screen.Scroll(1);
				}

				// While frozen, raising scrollOffset keeps the same content on screen, so no
				// pixels move and the host is not notified.
				if (scrollFrozen)
				{
					scrollOffset++;
					ShiftSelection(1);
					historyChanged = false;
				}
				else if (scrollOffset == 0)
				{
					ShiftSelection(1);
					MoveArea(0, 1, columns, rows - 1, 0, 0);
					FillBackground(0, rows - 1, columns, 1);
					dgqbm();
				}
				else
				{
					// When scrolled back and history still has room, raising scrollOffset keeps
					// the view still; once the offset has reached historySize, the pixels are
					// moved instead.
					if (bufferMode != cakus.cmyin)
					{
						if (scrollOffset < historySize)
						{
							scrollOffset++;
							historyChanged = true;
						}
						else
							MoveArea(0, 1, columns, rows - 1, 0, 0);
					}

					ShiftSelection(1);
				}

				return historyChanged;
			}
		}

		/// <summary>
		/// Erases the display. Mode zbonr first saves the screen rows to history, skipping empty
		/// rows at the bottom; mode ylyml also drops all history and returns to the live view. The
		/// host is notified after the lock is released, unless scrolling is frozen.
		/// </summary>
		void bobyr.oyejq(oeyuq mode)
		{
			bool changed = false;

			lock (syncRoot)
			{
				int oldCount = history.Count;

				if (mode == oeyuq.zbonr)
				{
					List<Rebex.TerminalEmulation.TerminalCell[]> screenRows = new List<Rebex.TerminalEmulation.TerminalCell[]>();

					// Inserting each row at the front puts the bottom row first, so the loop below
					// finds empty arrays at the bottom of the screen; AddRangeToHistory then makes
					// the lowest non-empty row the newest history entry.
					for (int row = 0; row < rows; row++)
						screenRows.Insert(0, jftkd(row));

					int emptyRows;
					for (emptyRows = 0; emptyRows < screenRows.Count; ++emptyRows)
						if (screenRows[emptyRows].Length != 0)
							break;

					screenRows.RemoveRange(0, emptyRows);

					AddRangeToHistory(screenRows);
				}

				self.jsxfe(0, 0, columns, rows);

				if (mode == oeyuq.ylyml)
				{
					ClearSelection();

					history.Clear();

					changed = SetScrollOffset(0);
				}

				changed |= oldCount != history.Count;
			}

			if (changed && !scrollFrozen)
				host.syeyx();
		}

		/// <summary>
		/// Switches between the main and alternate grids. Entering cmyin pushes the current screen
		/// rows onto history; leaving removes up to rows entries from the front. The arrays are
		/// swapped, optionally cleared, repainted and mirrored. Modes outside default..cmyin, or
		/// the current mode, are ignored.
		/// </summary>
		void bobyr.txbds(cakus mode, bool clear)
		{
			bool changed = false;

			lock (syncRoot)
			{
				if (bufferMode == mode) return;

				if (mode < default(cakus) || mode > cakus.cmyin) return;

				ClearSelection();

				if (scrollOffset != 0)
				{
					scrollOffset = 0;
					changed = true;
				}

				if (mode == cakus.cmyin)
				{
					// The host is told about the change only while history is below historySize -
					// 1.
					if (history.Count < historySize - 1) changed = true;

					for (int row = 0; row < rows; row++)
						history.Insert(0, jftkd(row));
				}
				else
				{
					history.RemoveRange(0, Math.Min(rows, history.Count));

					if (history.Count < historySize - 1) changed = true;
				}

				Rebex.TerminalEmulation.TerminalCell[] temp = cells;
				cells = alternateCells;
				alternateCells = temp;
				bufferMode = mode;

				if (clear)
				{
					// clear only if requested
					ClearCells(0, 0, columns, rows);
				}
				wwpcv(0, 0, columns, rows);

				if (screen != null)
				{
					if (clear)
					{
						screen.SetColor(foreColor, backColor);
						screen.Clear(0, 0, columns, rows);
					}
					else
						this.WriteAreaToScreen(0, 0, columns, rows);
				}
			}

			if (changed) host.syeyx();
		}

		int bobyr.vvzql { get { return cursor.X; } }

		/// <summary>
		/// cursor.X can equal columns after a character is written in the last column, so this
		/// clamps it to the last real column.
		/// </summary>
		int bobyr.coyhm
		{
			get
			{
				lock (syncRoot)
				{
					return Math.Min(cursor.X, columns - 1);
				}
			}
		}

		int bobyr.zryiy { get { return cursor.Y; } }

		/// <summary>
		/// Repaints the cursor cell (three cells when wide characters are in use) only when
		/// visibility changes and the cursor is not suspended.
		/// </summary>
		bool bobyr.oszaa
		{
			get
			{
				return cursorVisible;
			}
			set
			{
				lock (syncRoot)
				{
					bool redraw = (cursorVisible != value) && (!cursorSuspended);

					cursorVisible = value;

					if (redraw)
					{
						if (hasWideChars)
							this.wwpcv(Math.Max(0, cursor.X - 1), cursor.Y + scrollOffset, 3, 1);
						else
							this.wwpcv(cursor.X, cursor.Y + scrollOffset, 1, 1);
					}
				}
			}
		}

		/// <summary>
		/// Repaints the cursor cell without the cursor image: cursorSuspended is set during the
		/// repaint so fucyv leaves the cursor out, then restored. A cursor past the last column is
		/// not drawn, so there is nothing to erase.
		/// </summary>
		void EraseCursor()
		{
			if (cursorVisible && !cursorSuspended && cursor.X < columns)
			{
				bool suspended = cursorSuspended;
				cursorSuspended = true;

				if (hasWideChars)
					this.wwpcv(Math.Max(0, cursor.X - 1), cursor.Y + scrollOffset, 3, 1);
				else
					this.wwpcv(cursor.X, cursor.Y + scrollOffset, 1, 1);

				cursorSuspended = suspended;
			}
		}

		/// <summary>
		/// Repaints the cursor cell while the cursor is visible and not suspended, so fucyv draws
		/// it with the cursor image.
		/// </summary>
		public void dgqbm()
		{
			if (cursorVisible && !cursorSuspended)
			{
				if (hasWideChars)
					this.wwpcv(Math.Max(0, cursor.X - 1), cursor.Y + scrollOffset, 3, 1);
				else
					this.wwpcv(cursor.X, cursor.Y + scrollOffset, 1, 1);
			}
		}

		public int ztqge { get { return rows; } }

		public int izteb { get { return columns; } }

		Rebex.TerminalEmulation.TerminalCell[] tbvye.dmbxt { get { return cells; } }

		/// <summary>
		/// Moves the cursor, clamped into the grid, and repaints both the old and new positions so
		/// the cursor image moves.
		/// </summary>
		void bobyr.ufwqt(int x, int y)
		{
			lock (syncRoot)
			{
				int oldX = cursor.X;
				int oldY = cursor.Y;

				cursor.X = Math.Max(Math.Min(x, columns - 1), 0);
				cursor.Y = Math.Max(Math.Min(y, rows - 1), 0);

				if (cursorVisible && !cursorSuspended)
				{
					if (hasWideChars)
					{
						this.wwpcv(Math.Max(0, oldX - 1), oldY + scrollOffset, 3, 1);
						this.wwpcv(Math.Max(0, cursor.X - 1), cursor.Y + scrollOffset, 3, 1);
					}
					else
					{
						this.wwpcv(oldX, oldY + scrollOffset, 1, 1);
						this.wwpcv(cursor.X, cursor.Y + scrollOffset, 1, 1);
					}
				}
			}
		}

		/// <summary>
		/// Writes one character through the same path as a batch.
		/// </summary>
		void bobyr.poyru(hljdd ch)
		{
			self.dyqhl(new hljdd[] { ch });
		}

		/// <summary>
		/// Writes characters at the cursor and repaints what changed. firstColumn..lastColumn is
		/// the dirty span of the current row and is flushed through UpdateLine at each line change
		/// and at the end. With the cursor shown, the span starts at the cursor so its cell is
		/// redrawn; with it hidden, it starts empty (lastColumn one less).
		/// </summary>
		void tbvye.dyqhl(IList<hljdd> chars)
		{
			bool scrolled = false;
			lock (syncRoot)
			{
				bool cursorShown = (cursorVisible) && (!cursorSuspended);

				int firstColumn = cursor.X;
				int lastColumn = cursor.X;

				if (!cursorShown)
					lastColumn--;

				// One template cell holds the current attributes; only its character and
				// wide-character halves change per character.
				Rebex.TerminalEmulation.TerminalCell cell = new Rebex.TerminalEmulation.TerminalCell();
				cell.BackColor = backColor;
				cell.ForeColor = foreColor;
				cell.Italic = italic;
				cell.Underline = underline;
				cell.Bold = intensity == xqmqt.gguqd;
				cell.Blink = blinkMode != default(uylqh);

				for (int index = 0; index < chars.Count; index++)
				{
					hljdd ch = chars[index];

					int code = ch.opmze;
					cell.LeftHalfOfWideChar = false;
					cell.RightHalfOfWideChar = false;
					bool lineBreak = false;

					switch (code)
					{
						case 10:
						case 13:
							lineBreak = true;
							break;

						// Tab goes to the next stop. Past the last stop it either breaks the line
						// (options.zypmg) or stops on the last column, depending on options.dxxpr
						// and whether the cursor was already past the end.
						case 9:
							{
								bool wasPastEnd = cursor.X >= columns;

								cursor.X = NextTabStop();

								if (cursor.X >= columns)
								{
									if (options.zypmg)
										lineBreak = true;
									else if ((!wasPastEnd) || (!options.dxxpr))
										cursor.X = columns - 1;
									else if (cursor.X > columns)
										lineBreak = true;
									else
										continue;
								}

								if (!lineBreak)
									lastColumn = Math.Max(lastColumn, cursor.X);
							}
							break;

						// Backspace and DEL move one column left; DEL also blanks that cell and
						// clears its ajiyo flag. If the cursor was on the left half of a wide
						// character, the span grows so the right half is repainted.
						case 8:
						case 127:
							if (cursor.X > 0)
							{
								if (cursorShown && cells[cursor.Y * columns + cursor.X].LeftHalfOfWideChar)
									lastColumn = Math.Max(lastColumn, cursor.X + 1);

								cursor.X--;

								if (code == 127)
								{
									cell.Character = (char)32;
									cell.ajiyo = false;

									cells[cursor.Y * columns + cursor.X] = cell;
								}

								firstColumn = Math.Min(firstColumn, cursor.X);
							}
							else if ((cursor.Y > 0) && (options.hourm))
							{
								if (lastColumn >= firstColumn)
								{
									if (hasWideChars) lastColumn++;
									this.UpdateLine(firstColumn, cursor.Y, (lastColumn - firstColumn) + 1);
								}

								lastColumn = firstColumn = columns - 1;
								if (!cursorShown) lastColumn--;

								cursor.Y--;
								cursor.X = columns - 1;

								if (code == 127)
								{
									cell.Character = (char)32;
									cell.ajiyo = false;

									cells[cursor.Y * columns + cursor.X] = cell;
								}
							}
							break;

						default:
							// Control codes not handled above are written as spaces.
							if ((uint)code < 32)
							{
								code = 32;
								ch = new hljdd(code);
							}

							// The cursor sits past the last column after a wrap was left pending;
							// the index is stepped back so the same character is handled again
							// after the line break.
							if (cursor.X >= columns)
							{
								index--;
								lineBreak = true;
								break;
							}

							bool isWide = kujql.wjdpi(ch);

							cell.wxank = ch;
							cell.ajiyo = false;
							cell.LeftHalfOfWideChar = isWide;
							if (isWide && !hasWideChars)
								hasWideChars = true;

							// A wide character takes two passes: the left half at the cursor, then
							// the right half in the next column.
							for (int half = 0; half < 2; half++)
							{
								int position = cursor.Y * columns + cursor.X;
								int start = cursor.X;

								if (cursorShown)
								{
									lastColumn = Math.Max(lastColumn, cursor.X + 1);
								}
								else if (lastColumn < start)
								{
									if (code == 32)
									{
										Rebex.TerminalEmulation.TerminalCell existing = cells[position];

										if ((existing.wxank == ch) &&
											(cell.BackColor == existing.BackColor))
										{
											start = lastColumn;
										}
									}
									lastColumn = start;
								}

								cells[position] = cell;
								cursor.X++;

								// At the end of the row: when options.dxxpr is false the cursor
								// stays on the last column and later characters overwrite it;
								// otherwise it stays one past the end, and the line breaks now
								// only if options.zypmg is set, else on the next printable
								// character.
								if (cursor.X >= columns)
								{
									if (!options.dxxpr)
										cursor.X = columns - 1;
									else
									{
										if ((cursor.X > columns) || options.zypmg)
											lineBreak = true;
										break;
									}
								}

								if (isWide && (half == 0))
								{
									cell.LeftHalfOfWideChar = false;
									cell.RightHalfOfWideChar = true;
								}
								else
									break;
							}
							break;
					}

					if (!lineBreak)
						continue;

					// An LF that arrives while a wrap is pending is handled like an automatic
					// wrap.
					if ((cursor.X >= columns) && (code == 10))
						code = 0;

					switch (code)
					{
						case 10:
							break;

						case 13:
							cursor.X = 0;
							break;

						default:
							// A wrap marks the row's last cell with the ajiyo flag; word selection
							// in yyujm uses it to follow a word onto the next row.
							cells[cursor.Y * columns + (columns - 1)].ajiyo = true;
							cursor.X = 0;
							break;
					}

					int row = cursor.Y;

					if (code != 13)
					{
						// Moving down from the bottom row of the scroll region scrolls instead;
						// the span is flushed first because ScrollUp shifts the rows.
						if ((row + 1) == scrollBottom)
						{
							if (lastColumn >= firstColumn)
							{
								if (hasWideChars) lastColumn++;
								this.UpdateLine(firstColumn, row, (lastColumn - firstColumn) + 1);
							}

							this.EraseCursor();
							scrolled |= ScrollUp();

							firstColumn = lastColumn = cursor.X;
							if (!cursorShown) lastColumn--;

							continue;
						}
						else if ((row + 1) >= rows)
							cursor.Y = rows - 1;
						else
							cursor.Y = row + 1;
					}

					if (lastColumn >= firstColumn)
					{
						if (hasWideChars) lastColumn++;
						this.UpdateLine(firstColumn, row, (lastColumn - firstColumn) + 1);
					}

					firstColumn = lastColumn = cursor.X;
					if (!cursorShown) lastColumn--;
				}

				if (lastColumn >= firstColumn)
				{
					if (hasWideChars) lastColumn++;
					this.UpdateLine(firstColumn, cursor.Y, (lastColumn - firstColumn) + 1);
				}
			}

			// The host is notified of history changes after the lock is released, unless scrolling
			// is frozen.
			if (scrolled && !scrollFrozen)
				host.syeyx();
		}

		private void WriteAreaToScreen(int x, int y, int width, int height)
		{
			if (screen == null) return;

			if ((y < 0) || (y >= rows) || (width <= 0) || (height <= 0)) return;

			for (int row = 0; row < height; row++)
				this.WriteLineToScreen(x, y + row, width);
		}

		/// <summary>
		/// Sends a grid row span to the screen, one Write per run of equal colors: cells "ab" in
		/// 7/0 followed by "c" in 1/0 become Write(x, "ab") and then Write(x + 2, "c").
		/// </summary>
		private void WriteLineToScreen(int x, int y, int width)
		{
			if (screen == null) return;

			if ((y < 0) || (y >= rows) || (width <= 0)) return;

			if (x + width > columns) width = columns - x;

			int fore = -1;
			int back = -1;

			StringBuilder text = new StringBuilder();

			int position = y * columns + x;

			for (int i = 0; i < width; i++)
			{
				Rebex.TerminalEmulation.TerminalCell cell = cells[position];

				if ((fore != cell.ForeColor) || (back != cell.BackColor))
				{
					if (i > 0)
					{
						screen.SetColor(fore, back);
						screen.Write(x, y, text.ToString());

						x += text.Length;
						text.Length = 0;
					}

					fore = cell.ForeColor;
					back = cell.BackColor;
				}

				kujql.hpeap(text, cell.wxank);

				position++;
			}

			screen.SetColor(fore, back);
			screen.Write(x, y, text.ToString());
		}

		/// <summary>
		/// The screen mirror gets buffer row y; the canvas gets view row y + scrollOffset.
		/// </summary>
		private void UpdateLine(int x, int y, int width)
		{
			if (screen != null)
				this.WriteLineToScreen(x, y, width);

			if (canvasDisabled) return;

			fucyv(canvas, font, x, y + scrollOffset, width, 1);
		}

		/// <summary>
		/// Repaints a rectangle given in view coordinates (buffer row plus scrollOffset), not
		/// buffer coordinates.
		/// </summary>
		public void wwpcv(int x, int y, int width, int height)
		{
			if (canvasDisabled) return;

			fucyv(canvas, font, x, y, width, height);
		}

		public void kfwwp(IEnumerable<Rectangle> areas)
		{
			if (canvasDisabled) return;

			foreach (Rectangle rect in areas)
				fucyv(canvas, font, rect.Left, rect.Top, rect.Width, rect.Height);
		}

		/// <summary>
		/// Draws a rectangle of view cells on target. Each view row maps to grid row row -
		/// scrollOffset or, when negative, to a history row; areas outside the grid get the default
		/// brush. Selection and the color scheme change the colors, the cursor cell gets
		/// host-chosen colors, and runs of plain blanks become one fill.
		/// </summary>
		public void fucyv(ufqtz target, zjutd cellFont, int x, int y, int width, int height)
		{
			if (target == null) return;
			if (target.pfikh) return;

			ceckj metrics = cellFont == null ? null : target.ezjeh(cellFont);
			// The metrics lookup is skipped for a null font, and the throw then rejects the call
			// before any drawing.
			if (cellFont == null) throw new InvalidOperationException("Font not specified.");

			lock (syncRoot)
			{
				if (disposed) return;

				// A palette or options change made elsewhere is noticed here by its version
				// number, and the brush cache is rebuilt.
				if ((palette.hyzrm != paletteVersion) || (options.qyoal != optionsVersion))
					ResetColorCache();

				// Brush for areas outside the grid: index 0 normally; with options.gbxtl, the
				// current foreground if below 16, else 7; with a color scheme, the scheme's colors
				// take its place.
				uooxh defaultBrush = GetBrush(target, options.gbxtl ? (foreColor < 16 ? foreColor : 7) : 0);
				if (options.ColorScheme != default(Rebex.TerminalEmulation.TerminalColorScheme))
				{
					int schemeFore, schemeBack;
					options.qxwpu(palette,
						false,
						Rebex.TerminalEmulation.ConsoleUnderline.None,
						false,
						false,
						out schemeFore, out schemeBack);

					if (options.gbxtl)
					{
						if (schemeFore < 16) defaultBrush = GetBrush(target, schemeFore);
					}
					else
					{
						if (schemeBack < 16) defaultBrush = GetBrush(target, schemeBack);
					}
				}

				// Current brushes and their palette indexes; brushes for indexes of 16 or more are
				// not cached, so they are disposed when replaced and in the finally block.
				int foreIndex = 0;
				uooxh backBrush = GetBrush(target, 0);
				int backIndex = 0;
				uooxh foreBrush = GetBrush(target, 0);

				try
				{
					sekgn overlay = target as sekgn;
					metrics.nvqbg();
					int charWidth = metrics.hxwen;
					int charHeight = metrics.jsgfy;

					// Index into cells of the first cell drawn on this view row; negative values
					// fall in history. With 80 columns, scrollOffset 3 and y 0, the offset is -240
					// and maps to history[(240 - 1) / 80] = history[2], the oldest of the three
					// visible history rows.
					int offset = (y - scrollOffset) * columns + x;

					int row = y;

					for (int line = 0; line < height; line++)
					{
						int column = x;

						// Rows above or below the grid are filled with the default brush; drawing
						// stops once a row starts below the canvas.
						if ((row < 0) || (row >= rows))
						{
							int top = row * charHeight;

							if (top >= pixelHeight) return;

							if (top + charHeight >= 0)
								target.dobab(defaultBrush, column * charWidth, top, width * charWidth, charHeight);
						}
						else
						{
							Rebex.TerminalEmulation.TerminalCell[] historyRow = null;
							if (offset < 0)
							{
								int historyIndex = (-offset - 1) / columns;
								if (historyIndex < history.Count)
									historyRow = history[historyIndex];
								else
									historyRow = new Rebex.TerminalEmulation.TerminalCell[0];
							}

							bool cursorRow = (cursorVisible) && (!cursorSuspended) && (row == cursor.Y + scrollOffset);

							// Selected columns of this row in buffer coordinates; the defaults
							// (columns to -1) select nothing.
							int selectionFrom = columns;
							int selectionTo = -1;
							int bufferRow = row - scrollOffset;
							if ((selectionMode >= Rebex.TerminalEmulation.TextSelectionMode.Regular) &&
								(selectionStart.Y <= bufferRow) && (bufferRow <= selectionEnd.Y))
							{
								if ((bufferRow == selectionStart.Y) || (selectionMode == Rebex.TerminalEmulation.TextSelectionMode.Block))
									selectionFrom = selectionStart.X;
								else
									selectionFrom = 0;

								if ((bufferRow == selectionEnd.Y) || (selectionMode == Rebex.TerminalEmulation.TextSelectionMode.Block))
									selectionTo = selectionEnd.X + 1;
								else
									selectionTo = columns;
							}

							for (int i = 0; i < width; i++)
							{
								if (column < 0)
								{
									target.dobab(defaultBrush, column * charWidth,
										row * charHeight,
										Math.Min(width, -column) * charWidth,
										charHeight);

									i = -column;

									if (i >= width) continue;
								}

								wuvml style = wuvml.imihe;
								Rebex.TerminalEmulation.TerminalCell cell;
								if (offset >= 0)
								{
									if (column >= columns)
									{
										target.dobab(defaultBrush, column * charWidth,
											row * charHeight,
											(width - i) * charWidth,
											charHeight);

										continue;
									}

									cell = cells[offset + i];
								}
								else if (column >= historyRow.Length) cell = blankCells[0];
								else cell = historyRow[column];

								int fore = cell.ForeColor, back = cell.BackColor;
								int cursorFore = fore, cursorBack = back;
								Rebex.TerminalEmulation.CursorStyle cursorStyle = Rebex.TerminalEmulation.CursorStyle.Block;

								if (options.ColorScheme == default(Rebex.TerminalEmulation.TerminalColorScheme))
								{
									style = options.cxdxx(cell.Italic,
										cell.Underline,
										cell.Bold, cell.Blink);
								}
								else
								{
									options.dmbfk(palette,
										cell.Italic,
										cell.Underline,
										cell.Bold, cell.Blink,
										ref fore, ref back, out style);
								}

								if (cell.LeftHalfOfWideChar)
									style |= wuvml.kkqng;
								if (cell.RightHalfOfWideChar)
									style |= wuvml.orbpd;

								bool isCursor = false;
								bool selected = false;

								if ((column >= selectionFrom) && (column < selectionTo))
									selected = true;

								// The cursor covers its own column and, for a wide character, both
								// halves. The host supplies the cursor colors and style; only
								// Block applies them to the cell directly, while other styles are
								// drawn as an overlay below.
								if (cursorRow &&
									((column == cursor.X) ||
									(cell.RightHalfOfWideChar && (column - 1 == cursor.X)) ||
									(cell.LeftHalfOfWideChar && (column + 1 == cursor.X))))
								{
									isCursor = true;

									host.xkwwc(
										ref cursorFore, ref cursorBack, selected, out cursorStyle);

									if (cursorStyle == Rebex.TerminalEmulation.CursorStyle.Block)
									{
										fore = cursorFore;
										back = cursorBack;
									}
								}
								else if (selected != options.gbxtl)
								{
									int temp = fore;
									fore = back;
									back = temp;

									if (fore == back)
										back = 7;
									else if (fore == 7)
										back = 0;
								}

								if (backIndex != back)
								{
									if (backIndex >= 16)
										backBrush.Dispose();

									backBrush = GetBrush(target, back);
									backIndex = back;
								}

								int code = cell.wxank.opmze;

								// A plain space outside the cursor is drawn together with
								// following spaces of the same underline, blink and background
								// that share its selection state and do not reach the cursor. For
								// ten unselected spaces from column 5 with the cursor at 12,
								// columns 5–11 are filled at once.
								if ((!isCursor) && (code == 32) && ((style & (wuvml.xcnxh | wuvml.tofxg)) == 0))
								{
									int count = 1;

									while (column + count < columns)
									{
										if (i + count >= width) break;

										if ((row == cursor.Y + scrollOffset) && (column + count == cursor.X)) break;

										if (selected)
										{
											if (!(column + count < selectionTo))
												break;
										}
										else
										{
											if ((column + count < selectionTo) && (column + count >= selectionFrom))
												break;
										}

										Rebex.TerminalEmulation.TerminalCell next;
										if (offset >= 0)
											next = cells[offset + i + count];
										else if (column + count >= historyRow.Length)
											next = blankCells[0];
										else
											next = historyRow[column + count];

										if (next.wxank.opmze != code) break;
										if (next.Underline != cell.Underline) break;
										if (next.Blink != cell.Blink) break;
										if (next.BackColor != cell.BackColor) break;

										count++;
									}

									target.dobab(backBrush, column * charWidth,
										row * charHeight,
										count * charWidth,
										charHeight);

									column += count;
									// The loop adds one more, so i ends on the last cell of the
									// run.
									i += count - 1;
								}
								else
								{
									if (foreIndex != fore)
									{
										if (foreIndex >= 16)
											foreBrush.Dispose();

										foreBrush = GetBrush(target, fore);
										foreIndex = fore;
									}

									// Checked again before each character because disposal can
									// happen while a long repaint runs.
									if (disposed) return;

									target.uyllx(code,
										column * charWidth,
										row * charHeight,
										metrics, style, foreBrush, backBrush);

									// Non-block cursors redraw the character in cursor colors
									// inside a clip rectangle. With 10×20 cells, unit is 0.2: a
									// beam clips x from left+2 with width max(1, 10-2-16) = 1, and
									// an underline clips rows top+16 to top+18 (height 20-16-1 =
									// 3).
									if (overlay != null && cursorStyle != Rebex.TerminalEmulation.CursorStyle.Block)
									{
										float unit = .01f * charHeight;
										int left = column * charWidth;
										int top = row * charHeight;

										if (cursorStyle != Rebex.TerminalEmulation.CursorStyle.Underline)
										{
											if (cursorStyle == Rebex.TerminalEmulation.CursorStyle.Beam)
											{
												int indent = (int)(unit * 10);
												int margin = (int)(unit * 80);
												int beamWidth = Math.Max(1, charWidth - indent - margin);
												overlay.wudoo(new Rectangle(
													left + indent,
													top + 1,
													beamWidth,
													charHeight - 1));

												overlay.uyllx(code,
													column * charWidth,
													row * charHeight,
													metrics, style,
													GetBrush(target, cursorFore),
													GetBrush(target, cursorBack));

												overlay.wudoo(Rectangle.Empty);
											}
										}
										else
										{
											int offsetTop = (int)(unit * 80);
											int bottomMargin = (int)(unit * 5);
											int lineHeight = Math.Max(1, charHeight - offsetTop - bottomMargin);
											overlay.wudoo(new Rectangle(
												left,
												top + offsetTop,
												charWidth,
												lineHeight));

											overlay.uyllx(code,
												column * charWidth,
												row * charHeight,
												metrics, style,
												GetBrush(target, cursorFore),
												GetBrush(target, cursorBack));

											overlay.wudoo(Rectangle.Empty);
										}
									}

									column++;
								}
							}
						}

						offset += columns;
						row++;
					}
				}
				finally
				{
					// Runs on every exit, including the early returns above, so uncached brushes
					// are always released.
					target.dbsen();

					if (foreIndex >= 16)
						foreBrush.Dispose();
					if (backIndex >= 16)
						backBrush.Dispose();
				}
			}
		}

		/// <summary>
		/// Indexes past the palette size fall back to 1. Indexes below 16 come from the cache,
		/// which keeps ownership; higher indexes get a new brush that the caller must dispose.
		/// </summary>
		private uooxh GetBrush(ufqtz target, int colorIndex)
		{
			if (colorIndex >= palette.srtov) colorIndex = 1;

			uooxh brush;
			if (colorIndex >= 16)
				brush = target.mohxj(palette.GetColor(colorIndex));
			else
			{
				if (brushCache[colorIndex] == null)
					brushCache[colorIndex] = target.mohxj(palette.GetColor(colorIndex));

				brush = brushCache[colorIndex];
			}

			return brush;
		}

		/// <summary>
		/// Writes the rows as plain text, one line per row, skipping right halves of wide
		/// characters. The writer is flushed but not disposed, so the caller's stream stays open.
		/// </summary>
		private void SaveText(Stream output, Rebex.TerminalEmulation.TerminalCell[] screenCells, bool includeHistory)
		{
			lock (syncRoot)
			{
				if (output == null) throw new ArgumentNullException("output");
				if (screenCells == null) throw new ArgumentNullException("cells");

				StreamWriter writer = new StreamWriter(output);
				ArrayList lines = new ArrayList();

				// With history rows [h0 newest, h1] and screen rows r0, r1, each screen row is
				// inserted at the front, giving [r1, r0, h0, h1]; walking from the end writes h1,
				// h0, r0, r1, i.e. oldest first.
				if (includeHistory) lines.AddRange(history);

				int column = 0;
				Rebex.TerminalEmulation.TerminalCell[] line = new Rebex.TerminalEmulation.TerminalCell[columns];

				for (int i = 0; i < screenCells.Length; i++)
				{
					// A full row is stored only when the next cell arrives, so the final row is
					// added after the loop.
					if (column >= columns)
					{
						lines.Insert(0, line);
						column = 0;

						line = new Rebex.TerminalEmulation.TerminalCell[columns];
					}

					line[column] = screenCells[i];
					column++;
				}

				lines.Insert(0, line);

				for (int l = lines.Count - 1; l >= 0; l--)
				{
					Rebex.TerminalEmulation.TerminalCell[] current = (Rebex.TerminalEmulation.TerminalCell[])lines[l];

					for (int i = 0; i < current.Length; i++)
					{
						if (current[i].RightHalfOfWideChar) continue;

						kujql.boyeb(writer, current[i].wxank);
					}

					writer.WriteLine();
				}

				writer.Flush();
			}
		}

		/// <summary>
		/// Writes the rows as text with SGR sequences: background, foreground and underline codes
		/// (24 none, 4 single, 21 double) are gathered into one ESC[...m whenever they change. Each
		/// line ends with a reset; every line but the last also gets a backspace (when not empty)
		/// and CRLF, and colors are emitted again on the next line.
		/// </summary>
		private void SaveAnsi(Stream output, Rebex.TerminalEmulation.TerminalCell[] screenCells, bool includeHistory, bool includeResolution)
		{
			lock (syncRoot)
			{
				if (output == null) throw new ArgumentNullException("output");
				if (screenCells == null) throw new ArgumentNullException("cells");

				StreamWriter writer = new StreamWriter(output);

				if (includeResolution)
				{
					// Optional prefix carrying columns and rows in two escape sequences.
					writer.Write("\x1b[{0}$|\x1b[{1}*|", columns, rows);
				}

				ArrayList lines = new ArrayList();

				if (includeHistory) lines.AddRange(history);

				int column = 0;
				Rebex.TerminalEmulation.TerminalCell[] line = new Rebex.TerminalEmulation.TerminalCell[columns];

				for (int i = 0; i < screenCells.Length; i++)
				{
					if (column >= columns)
					{
						lines.Insert(0, line);
						column = 0;

						line = new Rebex.TerminalEmulation.TerminalCell[columns];
					}

					line[column] = screenCells[i];
					column++;
				}

				lines.Insert(0, line);

				ArrayList codes = new ArrayList();
				int back = -1;
				int fore = -1;
				Rebex.TerminalEmulation.ConsoleUnderline lineStyle = Rebex.TerminalEmulation.ConsoleUnderline.None;

				for (int l = lines.Count - 1; l >= 0; l--)
				{
					Rebex.TerminalEmulation.TerminalCell[] current = (Rebex.TerminalEmulation.TerminalCell[])lines[l];

					for (int i = 0; i < current.Length; i++)
					{
						if (current[i].RightHalfOfWideChar) continue;

						if (back != current[i].BackColor)
						{
							back = current[i].BackColor;
							codes.Add(Rebex.TerminalEmulation.TerminalPalette.vggkf(back, false));
						}

						if (fore != current[i].ForeColor)
						{
							fore = current[i].ForeColor;
							codes.Add(Rebex.TerminalEmulation.TerminalPalette.vggkf(fore, true));
						}

						if (lineStyle != current[i].Underline)
						{
							lineStyle = current[i].Underline;

							switch (lineStyle)
							{
								case Rebex.TerminalEmulation.ConsoleUnderline.None:
									codes.Add(24);
									break;

								case Rebex.TerminalEmulation.ConsoleUnderline.Single:
									codes.Add(4);
									break;

								case Rebex.TerminalEmulation.ConsoleUnderline.Double:
									codes.Add(21);
									break;
							}
						}

						if (codes.Count > 0)
						{
							writer.Write("\x1b[{0}", codes[0]);

							for (int c = 1; c < codes.Count; c++)
								writer.Write(";{0}", codes[c]);

							writer.Write("m");

							codes.Clear();
						}

						kujql.boyeb(writer, current[i].wxank);
					}

					if (l == 0)
						writer.Write("\x1b[m");
					else
						writer.Write("\x1b[m{0}\r\n", current.Length == 0 ? "" : "\x8");

					back = fore = -1;
				}

				writer.Flush();
			}
		}

		/// <summary>
		/// Writes an XHTML page with one span per run of equal colors, given as hex palette colors
		/// (R 255, G 0, B 128 becomes #ff0080), and &lt;u&gt; around underlined runs. Spaces,
		/// controls and DEL become &amp;nbsp;, and &lt; &gt; &amp; " become numeric entities such
		/// as &amp;#60;.
		/// </summary>
		private void SaveHtml(Stream output, Rebex.TerminalEmulation.TerminalCell[] screenCells, bool includeHistory)
		{
			lock (syncRoot)
			{
				if (output == null) throw new ArgumentNullException("output");
				if (screenCells == null) throw new ArgumentNullException("cells");

				StreamWriter writer = new StreamWriter(output);

				writer.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
				writer.WriteLine("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">");
				writer.WriteLine("<html xmlns=\"http://www.w3.org/1999/xhtml\">");
				writer.WriteLine("<head>");
				writer.WriteLine("<title>Terminal</title>");
				writer.WriteLine("</head>");
				writer.WriteLine("<body style=\"font-family: courier new; font-size: 11pt\">");
				writer.WriteLine();

				ArrayList lines = new ArrayList();

				if (includeHistory) lines.AddRange(history);

				int column = 0;
				Rebex.TerminalEmulation.TerminalCell[] line = new Rebex.TerminalEmulation.TerminalCell[columns];

				for (int i = 0; i < screenCells.Length; i++)
				{
					if (column >= columns)
					{
						lines.Insert(0, line);
						column = 0;

						line = new Rebex.TerminalEmulation.TerminalCell[columns];
					}

					line[column] = screenCells[i];
					column++;
				}

				lines.Insert(0, line);

				bool first = true;
				int back = 0;
				int fore = 0;
				Rebex.TerminalEmulation.ConsoleUnderline lineStyle = Rebex.TerminalEmulation.ConsoleUnderline.None;

				for (int l = lines.Count - 1; l >= 0; l--)
				{
					Rebex.TerminalEmulation.TerminalCell[] current = (Rebex.TerminalEmulation.TerminalCell[])lines[l];

					for (int i = 0; i < current.Length; i++)
					{
						if (current[i].RightHalfOfWideChar) continue;

						// The first cell always opens a span; later spans are opened only after
						// any open <u> and the previous span are closed, keeping the tags nested.
						if (((back != current[i].BackColor) || (fore != current[i].ForeColor)) ||
							first)
						{
							back = current[i].BackColor;
							fore = current[i].ForeColor;

							if (!first)
							{
								if (lineStyle != Rebex.TerminalEmulation.ConsoleUnderline.None)
								{
									lineStyle = Rebex.TerminalEmulation.ConsoleUnderline.None;
									writer.Write("</u>");
								}

								writer.Write("</span>");
							}

							Color foreground = palette.GetColor(fore);
							Color background = palette.GetColor(back);
							writer.Write("<span style=\"background-color: #{0:x2}{1:x2}{2:x2}; color: #{3:x2}{4:x2}{5:x2}\">",
								background.R, background.G, background.B,
								foreground.R, foreground.G, foreground.B);
						}

						if ((lineStyle != current[i].Underline) || first)
						{
							if ((!first) && (lineStyle != Rebex.TerminalEmulation.ConsoleUnderline.None))
								writer.Write("</u>");

							lineStyle = current[i].Underline;

							if (lineStyle != Rebex.TerminalEmulation.ConsoleUnderline.None)
								writer.Write("<u>");
						}

						int code = current[i].wxank.opmze;
						if ((uint)code <= ' ' ||
							(code == 127))
						{
							writer.Write("&nbsp;");
						}
						else
						{
							switch (code)
							{
								case '<':
								case '>':
								case '&':
								case '\"':
									writer.Write("&#{0};", code);
									break;

								default:
									kujql.boyeb(writer, current[i].wxank);
									break;
							}
						}

						if (first) first = false;
					}

					writer.WriteLine("<br />");
				}

				writer.WriteLine("</span>");
				writer.WriteLine();
				writer.WriteLine("</body>");
				writer.WriteLine("</html>");

				writer.Flush();
			}
		}

		/// <summary>
		/// Captures the main grid (tbpmc) or the other grid (xjuob) in the requested format;
		/// SaveHistory adds the history rows in either case, and bitmap formats always throw
		/// NotSupportedException, with a message chosen by dbbgl.xqmjr.
		/// </summary>
		public void xshgu(Stream output, Rebex.TerminalEmulation.TerminalCaptureFormat format, Rebex.TerminalEmulation.TerminalCaptureOptions captureOptions, zjutd captureFont, gmski buffer)
		{
			lock (syncRoot)
			{
				if (output == null) throw new ArgumentNullException("output");

				Rebex.TerminalEmulation.TerminalCell[] source;
				switch (buffer)
				{
					case gmski.tbpmc:
						source = cells;
						break;

					case gmski.xjuob:
						source = alternateCells;
						break;

					default:
						throw caavl.tomrt("buffer", buffer, "Argument is out of range of valid values.");
				}

				bool includeHistory = (captureOptions & Rebex.TerminalEmulation.TerminalCaptureOptions.SaveHistory) != 0;

				switch (format)
				{
					case Rebex.TerminalEmulation.TerminalCaptureFormat.Html:
						SaveHtml(output, source, includeHistory);
						break;

					case Rebex.TerminalEmulation.TerminalCaptureFormat.Text:
						SaveText(output, source, includeHistory);
						break;

					case Rebex.TerminalEmulation.TerminalCaptureFormat.Ansi:
						SaveAnsi(output, source, includeHistory,
							(captureOptions & Rebex.TerminalEmulation.TerminalCaptureOptions.SaveTerminalResolution) != 0);
						break;

					case Rebex.TerminalEmulation.TerminalCaptureFormat.BitmapPng:
					case Rebex.TerminalEmulation.TerminalCaptureFormat.BitmapJpeg:
					case Rebex.TerminalEmulation.TerminalCaptureFormat.BitmapGif:
					case Rebex.TerminalEmulation.TerminalCaptureFormat.BitmapTiff:
					case Rebex.TerminalEmulation.TerminalCaptureFormat.BitmapBmp:
						if (dbbgl.xqmjr)
							throw new NotSupportedException("Image saving is supported on Windows via Rebex.Terminal.Control assembly.");
						else
							throw new NotSupportedException("Image saving is not supported on this platform.");

					default:
						throw caavl.tomrt("format", format, "Unknown capture format.");
				}
			}
		}

		/// <summary>
		/// Calls canvas.mhjfq and parks the screen cursor at 0,0, hidden.
		/// </summary>
		void tbvye.xroni()
		{
			canvas.mhjfq();

			if (screen != null)
				screen.SetCursorPosition(0, 0, false);
		}

		/// <summary>
		/// Sends the cursor position and visibility to the screen and then calls canvas.cddjm; a
		/// hidden cursor, or one past the last column, is reported as hidden at 0,0.
		/// </summary>
		void tbvye.pnnrl()
		{
			if (screen != null)
			{
				int x = cursor.X;
				int y = cursor.Y;
				bool visible = cursorVisible;

				if (x >= columns)
					visible = false;

				if (!visible)
				{
					x = 0;
					y = 0;
				}

				screen.SetCursorPosition(x, y, visible);
			}

			canvas.cddjm();
		}
	}
}
