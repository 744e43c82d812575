/*
 * Keeps a terminal's character grid and draws it onto a surface through lpfxq, while optionally
 * copying each change to an IScreen console. The grid has three parts: a row-major active cell
 * array, an alternate array that qdati swaps in and out, and a scrollback history list. Incoming
 * characters go through pberc, which writes cells, moves the cursor, wraps lines and calls
 * ScrollUp at the bottom of the scroll region; ScrollUp pushes the top row into history and shifts
 * pixels. Selection, cursor and history viewing turn buffer rows into view rows by adding
 * scrollOffset. Most changes happen under syncRoot, and host.iysma is called after the lock is
 * released when history or the view offset changed.
 */
namespace swhhl
{
	internal partial class bvoll : ksoxn, fgqin
	{
		/// <summary>
		/// Sentinel selection mode; code detects it with (int)selectionMode &lt; 0, so every real
		/// mode must stay non-negative.
		/// </summary>
		private const Rebex.TerminalEmulation.TextSelectionMode NoSelection = (Rebex.TerminalEmulation.TextSelectionMode)(-1);
		private qrkdm canvas;
		/// <summary>
		/// Copy of canvas.bpxtc, taken whenever a surface is assigned; every drawing path returns
		/// early while it is true.
		/// </summary>
		private bool canvasUnavailable;
		private int pixelWidth;
		private int pixelHeight;
		/// <summary>
		/// This instance typed as ksoxn, so explicitly implemented interface members such as tstcl,
		/// wqbrq and pberc can be called from inside the class.
		/// </summary>
		private readonly ksoxn self;
		private Rebex.TerminalEmulation.Interop.IScreen screen = null;
		private tmkcl host = null;
		private Rebex.TerminalEmulation.TerminalOptions options;
		private int columns;
		private int rows;
		/// <summary>
		/// Inclusive first row of the scroll region, set by qbohf.
		/// </summary>
		private int scrollTop;
		/// <summary>
		/// Exclusive end row of the scroll region (stored as bottom + 1); it equals rows when the
		/// region covers the whole screen.
		/// </summary>
		private int scrollBottom;
		/// <summary>
		/// Number of history lines the view is scrolled back; view row = buffer row + scrollOffset.
		/// SetScrollOffset clamps it to 0..history.Count.
		/// </summary>
		private int scrollOffset;
		/// <summary>
		/// Row-major grid: the cell at (column, row) is at row * columns + column.
		/// </summary>
		private Rebex.TerminalEmulation.TerminalCell[] cells;
		/// <summary>
		/// The buffer that is not shown; qdati swaps it with cells and wmywp can capture it.
		/// </summary>
		private Rebex.TerminalEmulation.TerminalCell[] alternateCells;
		private tokbh bufferKind;
		/// <summary>
		/// Scrollback lines, newest at index 0. A negative buffer row Y maps to history[-Y - 1].
		/// </summary>
		private readonly System.Collections.Generic.List<Rebex.TerminalEmulation.TerminalCell[]> history;
		private int historyLimit;
		/// <summary>
		/// A single default blank that lpfxq and ipljo use for columns past the end of a shorter
		/// history line.
		/// </summary>
		private Rebex.TerminalEmulation.TerminalCell[] blankCells = new Rebex.TerminalEmulation.TerminalCell[1] {
			new Rebex.TerminalEmulation.TerminalCell
			{
				Character = ' ',
				BackColor = 0,
				ForeColor = 7,
				Italic = false,
				Underline = Rebex.TerminalEmulation.ConsoleUnderline.None,
				Bold = false,
				Blink = false
			}
		};
		private System.Drawing.Point cursor;
		private bool cursorVisible;
		private bool cursorSuspended;
		private bool scrollLocked;
		/// <summary>
		/// Set when the first wide character is written. While true, cursor repaints cover three
		/// cells starting one to the left, and line flushes widen by one column so a right half is
		/// included.
		/// </summary>
		private bool hasWideChars;
		private srpsl reportingMode;
		private Rebex.TerminalEmulation.TextSelectionMode selectionMode;
		private System.Drawing.Point selectionStart;
		private System.Drawing.Point selectionEnd;
		private bool disposed;
		private System.Collections.Generic.List<int> tabStops;
		private int foreColor;
		private int backColor;
		/// <summary>
		/// Lazily computed by rgzqu; set to null whenever backColor, the palette, the options or a
		/// repaint feature changes it.
		/// </summary>
		private System.Nullable<System.Drawing.Color> cachedBackground;
		private DisplayColor backgroundBrush;
		/// <summary>
		/// Snapshots of options.hdvir and palette.tgphh; lpfxq compares them with the live values
		/// and rebuilds the color cache when either differs.
		/// </summary>
		private int optionsVersion;
		private int paletteVersion;
		private Rebex.TerminalEmulation.ConsoleUnderline underline;
		private otkfd intensity;
		private xnhav blinking;
		private bool italic;
		private wnkgo font;
		private int cellWidth;
		private int cellHeight;
		/// <summary>
		/// Four-slot scratch array reused by AddBlockDifference and EraseUncovered for the bands
		/// around an intersection, so no allocation is needed per call.
		/// </summary>
		private System.Drawing.Rectangle[] uncoveredAreas;
		private Rebex.TerminalEmulation.TerminalPalette palette;
		/// <summary>
		/// Cache for palette indices 0–15 only; GetBrush creates brushes for higher indices on each
		/// call, and the caller disposes them.
		/// </summary>
		private DisplayColor[] brushes;
		private readonly object syncRoot = new object();
		private System.EventHandler resizing;
		private System.EventHandler resized;

		/// <summary>
		/// Disposes every cached brush and nulls its slot so GetBrush creates a fresh one on the
		/// next request.
		/// </summary>
		private void DisposeBrushes()
		{
			for (int i = 0; i < brushes.Length; i++)
			{
				DisplayColor brush = brushes[i];
				if (brush != null)
				{
					brush.Dispose();
					brushes[i] = null;
				}
			}
		}

		/// <summary>
		/// Releases drawing resources under the lock. The disposed flag makes the brush and canvas
		/// release run only once, and the drawing methods test the same flag to stop painting
		/// afterwards.
		/// </summary>
		public void lxuzt()
		{
			lock (syncRoot)
			{
				if (backgroundBrush != null)
				{
					backgroundBrush.Dispose();
				}
				if (disposed)
				{
					return;
				}
				DisposeBrushes();
				canvas.Dispose();
				disposed = true;
			}
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Replacing the options resets the color cache, which also takes a new snapshot of
		/// options.hdvir so lpfxq does not reset again.
		/// </summary>
		public void puaet(Rebex.TerminalEmulation.TerminalOptions value)
		{
			lock (syncRoot)
			{
				options = value;
				ResetColorCache();
			}
		}

		public object ywmxq
		{
			get
			{
				return syncRoot;
			}
		}

		internal bool avvbb
		{
			get
			{
				return cursorSuspended;
			}
			set
			{
				cursorSuspended = value;
			}
		}

		public int iyuws
		{
			get
			{
				return cellWidth;
			}
		}

		public int rpkel
		{
			get
			{
				return cellHeight;
			}
		}

		public int irtpd
		{
			get
			{
				return pixelWidth;
			}
		}

		public int nsbcz
		{
			get
			{
				return pixelHeight;
			}
		}

		public Rebex.TerminalEmulation.Interop.IScreen kdynt
		{
			get
			{
				return screen;
			}
			set
			{
				screen = value;
			}
		}

		public tmkcl hyryg
		{
			get
			{
				return host;
			}
			set
			{
				host = value;
			}
		}

		tokbh fgqin.iosny
		{
			get
			{
				return bufferKind;
			}
		}

		/// <summary>
		/// Hides the cursor without changing cursorVisible. EraseCursor repaints the cursor cell
		/// plainly, then the suspended flag keeps later draws from painting it. Calling it twice,
		/// or while the cursor is hidden, does nothing.
		/// </summary>
		void ksoxn.kndef()
		{
			lock (syncRoot)
			{
				if (cursorSuspended)
				{
					return;
				}
				if (!cursorVisible)
				{
					return;
				}
				EraseCursor();
				cursorSuspended = true;
			}
		}

		/// <summary>
		/// Undoes kndef: clears the suspension and repaints the cursor cell with the cursor if it
		/// is visible.
		/// </summary>
		void ksoxn.lqekj()
		{
			lock (syncRoot)
			{
				if (!cursorSuspended)
				{
					return;
				}
				cursorSuspended = false;
				if (cursorVisible)
				{
					bhtpn();
				}
			}
		}

		/// <summary>
		/// Scroll lock only engages while the view is at the live bottom (offset 0). While locked,
		/// ScrollUp raises scrollOffset for each new line, so the view keeps showing the same
		/// content.
		/// </summary>
		void ksoxn.eybqy()
		{
			lock (syncRoot)
			{
				if (scrollLocked || scrollOffset != 0)
				{
					return;
				}
				scrollLocked = true;
			}
		}

		/// <summary>
		/// Unlocks, jumps the view back to offset 0, and notifies the host outside the lock.
		/// </summary>
		void ksoxn.dcqpy()
		{
			lock (syncRoot)
			{
				if (!scrollLocked)
				{
					return;
				}
				scrollLocked = false;
				SetScrollOffset(0);
			}
			host.iysma();
		}

		/// <summary>
		/// Swaps the drawing surface, sizes it to the current pixel dimensions and reads its
		/// availability again. The new surface is not repainted here.
		/// </summary>
		public void ivftl(qrkdm surface)
		{
			canvas = surface;
			canvas.qtbpw(pixelWidth, pixelHeight);
			canvasUnavailable = canvas.bpxtc;
		}

		/// <summary>
		/// If cellFont is null, cells count as 1×1 pixels, so pixel sizes equal the grid size. The
		/// cell arrays start empty and spvyy receives the requested size. The ClearCells call that
		/// follows blanks columns × rows cells with the current colors (back 0, fore 7), so it
		/// depends on columns and rows being set by then. History defaults to 256 lines.
		/// </summary>
		public bvoll(qrkdm surface, Rebex.TerminalEmulation.Interop.IScreen console, tmkcl owner, int width, int height, wnkgo cellFont)
		{
			jxcpi.jdmrt();
			font = cellFont;
			if (cellFont != null)
			{
				cellWidth = cellFont.Width;
				cellHeight = cellFont.Height;
			}
			else
			{
				cellWidth = 1;
				cellHeight = 1;
			}
			canvas = surface;
			pixelWidth = width * cellWidth;
			pixelHeight = height * cellHeight;
			canvas.qtbpw(pixelWidth, pixelHeight);
			canvasUnavailable = canvas.bpxtc;
			screen = console;
			self = this;
			host = owner;
			cursor = new System.Drawing.Point(0, 0);
			brushes = new DisplayColor[16];
			foreColor = 7;
			palette = Rebex.TerminalEmulation.TerminalPalette.Ansi;
			ResetColorCache();
			selectionMode = NoSelection;
			uncoveredAreas = new System.Drawing.Rectangle[4];
			tabStops = new System.Collections.Generic.List<int>();
			cells = new Rebex.TerminalEmulation.TerminalCell[0];
			alternateCells = new Rebex.TerminalEmulation.TerminalCell[0];
			spvyy(width, height);
			history = new System.Collections.Generic.List<Rebex.TerminalEmulation.TerminalCell[]>();
			cursorVisible = true;
			historyLimit = 256;
			ClearCells(0, 0, columns, rows);
			if (screen != null)
			{
				screen.Resize(width, height);
			}
		}

		/// <summary>
		/// Builds a row of blanks with fixed colors 0/7. ClearCells, by contrast, uses the current
		/// colors.
		/// </summary>
		private static Rebex.TerminalEmulation.TerminalCell[] CreateBlankRow(int length)
		{
			Rebex.TerminalEmulation.TerminalCell blank = default(Rebex.TerminalEmulation.TerminalCell);
			blank.Character = ' ';
			blank.BackColor = 0;
			blank.ForeColor = 7;
			blank.Italic = false;
			blank.Underline = Rebex.TerminalEmulation.ConsoleUnderline.None;
			blank.Bold = false;
			blank.Blink = false;
			Rebex.TerminalEmulation.TerminalCell[] row = new Rebex.TerminalEmulation.TerminalCell[length];
			for (int i = 0; i < length; i++)
			{
				row[i] = blank;
			}
			return row;
		}

		void fgqin.gqbbb(Rebex.TerminalEmulation.ActionRequestEventArgs e)
		{
			host.nkvzy(e);
		}

		/// <summary>
		/// Subscribers are added and removed without the lock. The CompareExchange loop retries
		/// until no other thread has changed the delegate between the read and the write.
		/// </summary>
		public event System.EventHandler hzbpd
		{
			add
			{
				System.EventHandler current = resizing;
				System.EventHandler previous;
				do
				{
					previous = current;
					current = System.Threading.Interlocked.CompareExchange(ref resizing, (System.EventHandler)System.Delegate.Combine(previous, value), previous);
				}
				while (current != previous);
			}
			remove
			{
				System.EventHandler current = resizing;
				System.EventHandler previous;
				do
				{
					previous = current;
					current = System.Threading.Interlocked.CompareExchange(ref resizing, (System.EventHandler)System.Delegate.Remove(previous, value), previous);
				}
				while (current != previous);
			}
		}

		/// <summary>
		/// Same lock-free compare-and-swap pattern as hzbpd, applied to the resized event.
		/// </summary>
		public event System.EventHandler cjnwr
		{
			add
			{
				System.EventHandler current = resized;
				System.EventHandler previous;
				do
				{
					previous = current;
					current = System.Threading.Interlocked.CompareExchange(ref resized, (System.EventHandler)System.Delegate.Combine(previous, value), previous);
				}
				while (current != previous);
			}
			remove
			{
				System.EventHandler current = resized;
				System.EventHandler previous;
				do
				{
					previous = current;
					current = System.Threading.Interlocked.CompareExchange(ref resized, (System.EventHandler)System.Delegate.Remove(previous, value), previous);
				}
				while (current != previous);
			}
		}

		public wnkgo slisl
		{
			get
			{
				return font;
			}
		}

		/// <summary>
		/// The new pixel size is columns × glyph size: for example, 80 columns with a 9-pixel-wide
		/// font gives 720 pixels. The canvas is resized but not repainted here.
		/// </summary>
		public void jcfga(wnkgo value)
		{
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
				canvas.qtbpw(pixelWidth, pixelHeight);
			}
		}

		/// <summary>
		/// Handlers are read once at the start, so both events go to the same subscribers. resizing
		/// fires before the lock is taken. The selection is cleared first because its coordinates
		/// would not match the new grid. The host and the resized handlers are called after the
		/// lock is released.
		/// </summary>
		public void qgnjt(int width, int height)
		{
			System.EventHandler resizingHandler = resizing;
			System.EventHandler resizedHandler = resized;
			if (resizingHandler != null)
			{
				resizingHandler(this, System.EventArgs.Empty);
			}
			bool changed;
			lock (syncRoot)
			{
				ClearSelection();
				changed = spvyy(width, height);
				pixelWidth = width * cellWidth;
				pixelHeight = height * cellHeight;
				canvas.qtbpw(pixelWidth, pixelHeight);
				if (screen != null)
				{
					screen.Resize(width, height);
				}
			}
			if (changed)
			{
				host.iysma();
			}
			if (resizedHandler != null)
			{
				resizedHandler(this, System.EventArgs.Empty);
			}
		}

		/// <summary>
		/// Inserts the newest line at index 0 and trims the list to historyLimit entries. For
		/// example, with a limit of 256, the 257th insert drops the oldest line, so the count stays
		/// at 256. A limit of zero or below stores nothing.
		/// </summary>
		private void AddHistoryLine(Rebex.TerminalEmulation.TerminalCell[] line)
		{
			if (historyLimit <= 0)
			{
				return;
			}
			history.Insert(0, line);
			if (history.Count >= historyLimit)
			{
				history.RemoveRange(historyLimit, history.Count - historyLimit);
			}
		}

		/// <summary>
		/// Same as AddHistoryLine but for a batch. The batch keeps its own order at the front, so
		/// its first element becomes the newest line.
		/// </summary>
		private void AddHistoryLines(System.Collections.Generic.IEnumerable<Rebex.TerminalEmulation.TerminalCell[]> lines)
		{
			if (historyLimit <= 0)
			{
				return;
			}
			history.InsertRange(0, lines);
			if (history.Count >= historyLimit)
			{
				history.RemoveRange(historyLimit, history.Count - historyLimit);
			}
		}

		/// <summary>
		/// Growing continues the 8-column grid from the last stop: with stops up to 72, widening
		/// from 80 to 100 columns adds 80, 88 and 96. Shrinking drops every stop at or past the new
		/// width: with stops 8..72 and a new width of 40, the search finds 40 at index 4, leaving
		/// 8–32. If no stop lies below the new width, all stops are cleared.
		/// </summary>
		private void AdjustTabStops(int newColumns)
		{
			if (newColumns > columns)
			{
				for (int stop = ((tabStops.Count != 0) ? (tabStops[tabStops.Count - 1] + 8) : 8); stop < newColumns; stop += 8)
				{
					tabStops.Add(stop);
				}
			}
			else
			{
				if (newColumns >= columns || tabStops.Count <= 0)
				{
					return;
				}
				int index = tabStops.BinarySearch(newColumns);
				if (index < 0)
				{
					index = ~index;
				}
				if (index == 0)
				{
					tabStops.Clear();
					return;
				}
				for (int i = tabStops.Count - 1; i >= index; i--)
				{
					tabStops.RemoveAt(i);
				}
			}
		}

		/// <summary>
		/// Returns the first stop strictly to the right of the cursor, or columns if there is none.
		/// With stops 8, 16, 24: a cursor at 10 gets ~1 from the search, so index 0 and the result
		/// is 16; a cursor at 8 is found at index 0 and also gets 16; a cursor at 3 gets 8.
		/// </summary>
		private int GetNextTabStop()
		{
			if (cursor.X >= columns || tabStops.Count == 0)
			{
				return columns;
			}
			int index = tabStops.BinarySearch(cursor.X);
			if (index < 0)
			{
				index = ~index - 1;
			}
			if (index + 1 < tabStops.Count)
			{
				return tabStops[index + 1];
			}
			return columns;
		}

		public Rebex.TerminalEmulation.TerminalPalette uqcef
		{
			get
			{
				return palette;
			}
			// Null is rejected. Assigning the same instance again does nothing, so the brush cache
			// is kept.
			set
			{
				if (value == null)
				{
					throw new System.ArgumentNullException("value");
				}
				lock (syncRoot)
				{
					if (object.ReferenceEquals(palette, value))
					{
						return;
					}
					palette = value;
					ResetColorCache();
				}
			}
		}

		/// <summary>
		/// Takes new version snapshots, drops every cached brush and forgets the background color,
		/// so the next draw rebuilds them from the current palette and options.
		/// </summary>
		private void ResetColorCache()
		{
			paletteVersion = palette.tgphh;
			DisposeBrushes();
			brushes[0] = null;
			if (options != null)
			{
				optionsVersion = options.hdvir;
			}
			cachedBackground = null;
		}

		int fgqin.dcynm
		{
			get
			{
				return foreColor;
			}
			set
			{
				foreColor = value;
			}
		}

		int fgqin.esjrc
		{
			get
			{
				return backColor;
			}
			// The cached background is dropped only when the value actually changes.
			set
			{
				lock (syncRoot)
				{
					if (backColor == value)
					{
						return;
					}
					backColor = value;
					cachedBackground = null;
				}
			}
		}

		/// <summary>
		/// Background color used by FillBackground. Under the reverse option (ypjzc) the foreground
		/// index is used instead. A non-standard color scheme first maps both indices through
		/// options.laydm using the current italic, underline, bold and blink state.
		/// </summary>
		internal System.Drawing.Color rgzqu
		{
			get
			{
				if (!cachedBackground.HasValue)
				{
					bool reverse = options != null && options.ypjzc;
					if (options == null || options.ColorScheme == Rebex.TerminalEmulation.TerminalColorScheme.Standard)
					{
						cachedBackground = palette.GetColor(reverse ? foreColor : backColor);
					}
					else
					{
						cdkbp attributes;
						int fore = foreColor;
						int back = backColor;
						options.laydm(palette, italic, underline, intensity == otkfd.kvbxe, blinking != default(xnhav), ref fore, ref back, out attributes);
						cachedBackground = palette.GetColor(reverse ? fore : back);
					}
				}
				return cachedBackground.Value;
			}
		}

		Rebex.TerminalEmulation.ConsoleUnderline fgqin.vmsrr
		{
			get
			{
				return underline;
			}
			set
			{
				underline = value;
			}
		}

		otkfd fgqin.igecu
		{
			get
			{
				return intensity;
			}
			set
			{
				intensity = value;
			}
		}

		xnhav fgqin.kjzmb
		{
			get
			{
				return blinking;
			}
			set
			{
				blinking = value;
			}
		}

		bool fgqin.tfgcg
		{
			get
			{
				return italic;
			}
			set
			{
				italic = value;
			}
		}

		public bool qqpvd
		{
			get
			{
				return reportingMode != default(srpsl);
			}
		}

		public srpsl lbmnz
		{
			get
			{
				return reportingMode;
			}
		}

		srpsl fgqin.lxqea
		{
			get
			{
				return reportingMode;
			}
			set
			{
				reportingMode = value;
			}
		}

		int fgqin.xipss
		{
			get
			{
				return scrollTop;
			}
		}

		/// <summary>
		/// scrollBottom is stored exclusive, so the inclusive last row is returned.
		/// </summary>
		int fgqin.wuuff
		{
			get
			{
				return scrollBottom - 1;
			}
		}

		/// <summary>
		/// A bottom of -1 means the last screen row; a negative top becomes 0. Otherwise bottom
		/// must be greater than top and below rows, or a TerminalException is thrown. For example,
		/// with 24 rows, (2, 10) gives scrollTop 2 and scrollBottom 11.
		/// </summary>
		void fgqin.qbohf(int top, int bottom)
		{
			lock (syncRoot)
			{
				if ((bottom <= top) & (bottom != -1))
				{
					throw new Rebex.TerminalEmulation.TerminalException(Rebex.TerminalEmulation.TerminalExceptionStatus.ProcessingError, "Invalid scroll area.");
				}
				if (bottom >= rows)
				{
					throw new Rebex.TerminalEmulation.TerminalException(Rebex.TerminalEmulation.TerminalExceptionStatus.ProcessingError, "Invalid scroll area.");
				}
				if (top < 0)
				{
					scrollTop = 0;
				}
				else
				{
					scrollTop = top;
				}
				if (bottom < 0)
				{
					scrollBottom = rows;
				}
				else
				{
					scrollBottom = bottom + 1;
				}
			}
		}

		public int utllr
		{
			get
			{
				return scrollOffset;
			}
		}

		/// <summary>
		/// Number of history lines that can be viewed, capped by the limit.
		/// </summary>
		public int bvifa
		{
			get
			{
				lock (syncRoot)
				{
					return System.Math.Min(history.Count, historyLimit);
				}
			}
		}

		public int jvcyz
		{
			get
			{
				return historyLimit;
			}
			set
			{
				pynoc(value, true);
			}
		}

		/// <summary>
		/// Always returns the view to the live bottom first. In the alternate buffer (iqmai), rows
		/// extra lines are kept, because qdati pushed that many screen rows into history: with a
		/// limit of 100 and 24 rows, up to 124 lines remain. The host is notified only when refresh
		/// is set and something changed.
		/// </summary>
		public bool pynoc(int limit, bool refresh)
		{
			bool changed = false;
			lock (syncRoot)
			{
				changed = SetScrollOffset(0);
				if (historyLimit != limit)
				{
					int maxLines = historyLimit = limit;
					if (bufferKind == tokbh.iqmai)
					{
						maxLines += rows;
					}
					if (history.Count > maxLines)
					{
						ClearSelection();
						history.RemoveRange(maxLines, history.Count - maxLines);
						changed = true;
					}
				}
			}
			if (refresh & changed)
			{
				host.iysma();
			}
			return changed;
		}

		/// <summary>
		/// Turns a selection into one-row rectangles in view coordinates (row + scrollOffset). In
		/// Stream mode the inner rows span the full width; in Block mode every row spans start.X
		/// through end.X inclusive. An inverted range adds nothing.
		/// </summary>
		private void AddSelectionRectangles(System.Drawing.Point start, System.Drawing.Point end, System.Collections.Generic.List<System.Drawing.Rectangle> areas)
		{
			if (start.Y > end.Y || (start.Y == end.Y && start.X > end.X))
			{
				return;
			}
			for (int row = start.Y; row <= end.Y; row++)
			{
				int left = ((row == start.Y || selectionMode == Rebex.TerminalEmulation.TextSelectionMode.Block) ? start.X : 0);
				int right = ((row == end.Y || selectionMode == Rebex.TerminalEmulation.TextSelectionMode.Block) ? (end.X + 1) : columns);
				areas.Add(new System.Drawing.Rectangle(left, row + scrollOffset, right - left, 1));
			}
		}

		/// <summary>
		/// Adds the repaint rectangles for the part of area outside common, using four bands around
		/// common: above (reaching up into history by historyLimit rows), below, left and right. If
		/// the two areas do not overlap, the whole area is added.
		/// </summary>
		private void AddBlockDifference(System.Drawing.Rectangle area, System.Drawing.Rectangle common, System.Collections.Generic.List<System.Drawing.Rectangle> areas)
		{
			if (common.Width == 0 || common.Height == 0)
			{
				AddSelectionRectangles(area.Location, yclqq.cnuir(area.Location, area.Size), areas);
				return;
			}
			uncoveredAreas[0] = new System.Drawing.Rectangle(0, -historyLimit, columns, common.Top + historyLimit);
			uncoveredAreas[1] = new System.Drawing.Rectangle(0, common.Bottom, columns, rows - common.Bottom);
			uncoveredAreas[2] = new System.Drawing.Rectangle(0, common.Top, common.Left, common.Height);
			uncoveredAreas[3] = new System.Drawing.Rectangle(common.Right, common.Top, columns - common.Right, common.Height + historyLimit);
			for (int i = 0; i < 4; i++)
			{
				System.Drawing.Rectangle part = System.Drawing.Rectangle.Intersect(uncoveredAreas[i], area);
				if (part.Width != 0 && part.Height != 0)
				{
					AddSelectionRectangles(part.Location, yclqq.cnuir(part.Location, part.Size), areas);
				}
			}
		}

		/// <summary>
		/// Moves the selection up by lines after content scrolls. Points are clamped at the oldest
		/// history row. In a non-default buffer, points that were on screen stop at row 0 instead.
		/// In Stream mode a clamped point moves to column 0. If the selection collapses or inverts,
		/// it is dropped without a repaint.
		/// </summary>
		private void ShiftSelection(int lines)
		{
			if ((int)selectionMode < 0)
			{
				return;
			}
			int minStart = -history.Count;
			int minEnd = minStart;
			if (bufferKind != default(tokbh))
			{
				if (selectionStart.Y >= 0)
				{
					minStart = 0;
				}
				if (selectionEnd.Y >= 0)
				{
					minEnd = 0;
				}
			}
			selectionStart.Y -= lines;
			selectionEnd.Y -= lines;
			if (selectionStart.Y < minStart)
			{
				selectionStart.Y = minStart;
				if (selectionMode == Rebex.TerminalEmulation.TextSelectionMode.Stream)
				{
					selectionStart.X = 0;
				}
			}
			if (selectionEnd.Y < minEnd)
			{
				selectionEnd.Y = minEnd;
				if (selectionMode == Rebex.TerminalEmulation.TextSelectionMode.Stream)
				{
					selectionEnd.X = 0;
				}
			}
			if (selectionStart.Y > selectionEnd.Y || (selectionStart.Y == selectionEnd.Y && selectionStart.X >= selectionEnd.X))
			{
				selectionMode = NoSelection;
			}
		}

		/// <summary>
		/// The mode is set to NoSelection before the old rectangles are repainted, so lpfxq draws
		/// them unselected.
		/// </summary>
		private void ClearSelection()
		{
			if ((int)selectionMode >= 0)
			{
				selectionMode = NoSelection;
				System.Collections.Generic.List<System.Drawing.Rectangle> areas = new System.Collections.Generic.List<System.Drawing.Rectangle>();
				AddSelectionRectangles(selectionStart, selectionEnd, areas);
				awmuw(areas);
			}
		}

		public Rebex.TerminalEmulation.TextSelectionMode bbbny
		{
			get
			{
				return selectionMode;
			}
		}

		/// <summary>
		/// Sorts cells into classes for word selection: 0 for past-the-end, blank, control and DEL;
		/// 2 for letters, digits, any non-ASCII character, '-', '.', '/', '_' and cells whose
		/// kfzwg.bzwhp is set; 1 for other punctuation.
		/// </summary>
		private static int GetCharClass(Rebex.TerminalEmulation.TerminalCell[] line, int index)
		{
			if (index >= line.Length)
			{
				return 0;
			}
			Rebex.TerminalEmulation.TerminalCell cell = line[index];
			if (cell.kfzwg.bzwhp)
			{
				return 2;
			}
			char character = cell.Character;
			if (character <= ' ' || character == '\u007f')
			{
				return 0;
			}
			if (character >= '\u0080')
			{
				return 2;
			}
			if (char.IsLetterOrDigit(character))
			{
				return 2;
			}
			switch (character)
			{
			case '-':
			case '.':
			case '/':
			case '_':
				return 2;
			}
			return 1;
		}

		/// <summary>
		/// Expands a point to a unit boundary. oavpv leaves it as is; brozg snaps to the first or
		/// last column. Any other unit walks left or right across cells of the same class.
		/// Out-of-range points are returned unchanged.
		/// </summary>
		public System.Drawing.Point ipljo(System.Drawing.Point position, mngcj unit, bool backward)
		{
			lock (syncRoot)
			{
				switch (unit)
				{
				case mngcj.oavpv:
					return position;
				case mngcj.brozg:
					return new System.Drawing.Point(backward ? 0 : (columns - 1), position.Y);
				default:
					if (position.Y < -history.Count || position.Y >= rows || position.X < 0 || position.X >= columns)
					{
						return position;
					}
					Rebex.TerminalEmulation.TerminalCell[] line;
					int offset;
					// A negative Y reads a history line whose own index starts at 0; a screen row
					// is an offset into cells.
					if (position.Y < 0)
					{
						line = history[-position.Y - 1];
						offset = 0;
					}
					else
					{
						line = cells;
						offset = position.Y * columns;
					}
					int charClass = GetCharClass(line, offset + position.X);
					if (backward)
					{
						System.Drawing.Point start = position;
						int column = position.X;
						while (column >= 0 && GetCharClass(line, offset + column) == charClass)
						{
							start.X = column;
							// At column 0, the walk continues onto the line above only when that
							// line fills the width, its last cell has serck set, and its class
							// matches. For a row Y ≤ 0, the line above is history[-Y]; for
							// example, row 0 continues into history[0].
							if (column == 0)
							{
								if (start.Y <= 0 && -start.Y < history.Count)
								{
									line = history[-start.Y];
									int last = line.Length - 1;
									if (line.Length < columns || !line[last].serck || GetCharClass(line, last) != charClass)
									{
										break;
									}
									column = columns - 1;
									start.Y--;
									start.X = column;
								}
								else if (start.Y > 0 && line[offset - 1].serck && GetCharClass(line, offset - 1) == charClass)
								{
									column = columns - 1;
									offset -= columns;
									start.Y--;
									start.X = column;
								}
							}
							column--;
						}
						return start;
					}
					System.Drawing.Point end = position;
					for (int column = position.X; column < columns && GetCharClass(line, offset + column) == charClass; column++)
					{
						end.X = column;
						// At the last column, the walk continues onto the next line only if this
						// line has serck set on its last cell. For a history row, the next line is
						// cells when Y is -1, otherwise history[-Y - 2].
						if (column == columns - 1)
						{
							if (end.Y < 0)
							{
								if (line.Length < columns || !line[line.Length - 1].serck)
								{
									break;
								}
								if (end.Y == -1)
								{
									line = cells;
								}
								else
								{
									line = history[-end.Y - 2];
								}
								if (GetCharClass(line, 0) != charClass)
								{
									break;
								}
								column = 0;
								end.Y++;
								end.X = column;
							}
							else if (end.Y < rows - 1 && line[offset + column].serck && GetCharClass(line, offset + column + 1) == charClass)
							{
								offset += columns;
								column = 0;
								end.Y++;
								end.X = column;
							}
						}
					}
					return end;
				}
			}
		}

		/// <summary>
		/// Sets the selection and repaints only the cells whose selected state changed.
		/// </summary>
		public void farsm(System.Drawing.Point start, System.Drawing.Point end, Rebex.TerminalEmulation.TextSelectionMode mode, mngcj unit)
		{
			lock (syncRoot)
			{
				bool swap = false;
				// In Block mode only the X order matters here; the Y order is fixed by the corner
				// normalisation further down.
				if (mode == Rebex.TerminalEmulation.TextSelectionMode.Block)
				{
					if (start.X > end.X)
					{
						swap = true;
					}
				}
				else if (start.Y > end.Y || (start.Y == end.Y && start.X > end.X))
				{
					swap = true;
				}
				if (swap)
				{
					System.Drawing.Point point = start;
					start = end;
					end = point;
				}
				// Clamps X to 0..columns and Y to -bvifa..rows. With 50 history lines, for
				// example, a Y of -80 becomes -50.
				start = new System.Drawing.Point(System.Math.Max(System.Math.Min(start.X, columns), 0), System.Math.Max(System.Math.Min(start.Y, rows), -bvifa));
				end = new System.Drawing.Point(System.Math.Max(System.Math.Min(end.X, columns), 0), System.Math.Max(System.Math.Min(end.Y, rows), -bvifa));
				if (unit != default(mngcj))
				{
					start = ipljo(start, unit, true);
					end = ipljo(end, unit, false);
				}
				else if (mode == Rebex.TerminalEmulation.TextSelectionMode.Stream && start == end)
				{
					mode = NoSelection;
				}
				if (mode == Rebex.TerminalEmulation.TextSelectionMode.Block)
				{
					System.Drawing.Point topLeft = new System.Drawing.Point(System.Math.Min(end.X, start.X), System.Math.Min(end.Y, start.Y));
					System.Drawing.Point bottomRight = new System.Drawing.Point(System.Math.Max(end.X, start.X), System.Math.Max(end.Y, start.Y));
					start = topLeft;
					end = bottomRight;
				}
				// If nothing changed, return without repainting.
				if (start == selectionStart && end == selectionEnd && mode == selectionMode)
				{
					return;
				}
				System.Collections.Generic.List<System.Drawing.Rectangle> areas = new System.Collections.Generic.List<System.Drawing.Rectangle>();
				// When the mode changes, both the new area and the old area are repainted in full.
				if (selectionMode != mode)
				{
					if (mode != NoSelection)
					{
						AddSelectionRectangles(start, end, areas);
					}
					if (selectionMode != NoSelection)
					{
						AddSelectionRectangles(selectionStart, selectionEnd, areas);
					}
				}
				else if (selectionMode == Rebex.TerminalEmulation.TextSelectionMode.Stream)
				{
					// Disjoint old and new ranges are both repainted. Overlapping ranges repaint
					// only the pieces between the moved ends. For example, extending the end from
					// (10,5) to (15,5) repaints row 5, columns 10–15.
					if (start.Y > selectionEnd.Y || (start.Y == selectionEnd.Y && start.X >= selectionEnd.X) || end.Y < selectionStart.Y || (end.Y == selectionStart.Y && end.X <= selectionStart.X))
					{
						AddSelectionRectangles(selectionStart, selectionEnd, areas);
						AddSelectionRectangles(start, end, areas);
					}
					else
					{
						if (start.Y < selectionStart.Y || (start.Y == selectionStart.Y && start.X < selectionStart.X))
						{
							AddSelectionRectangles(start, selectionStart, areas);
						}
						if (end.Y > selectionEnd.Y || (end.Y == selectionEnd.Y && end.X > selectionEnd.X))
						{
							AddSelectionRectangles(selectionEnd, end, areas);
						}
						if (end.Y < selectionEnd.Y || (end.Y == selectionEnd.Y && end.X < selectionEnd.X))
						{
							AddSelectionRectangles(end, selectionEnd, areas);
						}
						if (start.Y > selectionStart.Y || (start.Y == selectionStart.Y && start.X > selectionStart.X))
						{
							AddSelectionRectangles(selectionStart, start, areas);
						}
					}
				}
				else if (selectionMode == Rebex.TerminalEmulation.TextSelectionMode.Block)
				{
					// Block rectangles use the corner difference as their size. Only the symmetric
					// difference between the old and new rectangles is repainted.
					System.Drawing.Rectangle oldArea = new System.Drawing.Rectangle(selectionStart.X, selectionStart.Y, selectionEnd.X - selectionStart.X, selectionEnd.Y - selectionStart.Y);
					System.Drawing.Rectangle newArea = new System.Drawing.Rectangle(start.X, start.Y, end.X - start.X, end.Y - start.Y);
					System.Drawing.Rectangle common = System.Drawing.Rectangle.Intersect(oldArea, newArea);
					AddBlockDifference(oldArea, common, areas);
					AddBlockDifference(newArea, common, areas);
				}
				selectionMode = mode;
				selectionStart = start;
				selectionEnd = end;
				awmuw(areas);
			}
		}

		/// <summary>
		/// Public scroll into history. The host is notified outside the lock only when refresh is
		/// set and the offset actually moved.
		/// </summary>
		public bool vblvj(int offset, bool refresh)
		{
			bool changed;
			lock (syncRoot)
			{
				changed = SetScrollOffset(offset);
			}
			if (refresh & changed)
			{
				host.iysma();
			}
			return changed;
		}

		/// <summary>
		/// The offset is clamped to 0..history.Count. delta = old − new. If |delta| is at least
		/// rows, everything is repainted. Otherwise the existing pixels are shifted and only the
		/// exposed rows are drawn. For example, with 24 rows and an offset change from 10 to 4,
		/// delta is 6: view rows 6–23 move to 0–17, then rows 18–23 are repainted. The lock is
		/// re-entrant, so callers already holding it can use this.
		/// </summary>
		private bool SetScrollOffset(int offset)
		{
			lock (syncRoot)
			{
				offset = System.Math.Min(System.Math.Max(offset, 0), history.Count);
				if (scrollOffset == offset)
				{
					return false;
				}
				int delta = scrollOffset - offset;
				scrollOffset = offset;
				if (System.Math.Abs(delta) >= rows)
				{
					kjfak(0, 0, columns, rows);
				}
				else if (delta > 0)
				{
					ScrollPixels(0, delta, columns, rows - delta, 0, 0);
					kjfak(0, rows - delta, columns, delta);
				}
				else
				{
					ScrollPixels(0, 0, columns, rows + delta, 0, -delta);
					kjfak(0, 0, columns, -delta);
				}
				return true;
			}
		}

		/// <summary>
		/// Arguments are in cells and converted to pixels. canvas.ktden returns pixel rectangles;
		/// each one is turned back into cells, rounding outward, and redrawn. With 8-pixel cells,
		/// left 12 and right 20 give column 1 with width 2.
		/// </summary>
		private void ScrollPixels(int x, int y, int width, int height, int targetX, int targetY)
		{
			if (!canvasUnavailable)
			{
				if (!disposed)
				{
					x *= cellWidth;
					y *= cellHeight;
					width *= cellWidth;
					height *= cellHeight;
					targetX *= cellWidth;
					targetY *= cellHeight;
					foreach (System.Drawing.Rectangle area in canvas.ktden(x, y, width, height, targetX, targetY))
					{
						int left = area.Left / cellWidth;
						int top = area.Top / cellHeight;
						int areaWidth = (area.Right - 1) / cellWidth + 1 - left;
						int areaHeight = (area.Bottom - 1) / cellHeight + 1 - top;
						lpfxq(canvas, font, left, top, areaWidth, areaHeight);
					}
				}
			}
		}

		/// <summary>
		/// Fills cells with the current background color. The cached brush is reused until that
		/// color changes, then it is disposed and replaced.
		/// </summary>
		private void FillBackground(int x, int y, int width, int height)
		{
			if (canvasUnavailable)
			{
				return;
			}
			if (disposed)
			{
				return;
			}
			System.Drawing.Color color = rgzqu;
			if (backgroundBrush == null)
			{
				backgroundBrush = canvas.pxrzz(color);
			}
			else if (backgroundBrush.Color != color)
			{
				backgroundBrush.Dispose();
				backgroundBrush = canvas.pxrzz(color);
			}
			x *= cellWidth;
			y *= cellHeight;
			width *= cellWidth;
			height *= cellHeight;
			canvas.ywreo(backgroundBrush, x, y, width, height);
		}

		/// <summary>
		/// Copies through a temporary buffer, so overlapping source and target rectangles do not
		/// overwrite cells before they are read.
		/// </summary>
		private void CopyCells(int x, int y, int width, int height, int targetX, int targetY)
		{
			Rebex.TerminalEmulation.TerminalCell[] buffer = new Rebex.TerminalEmulation.TerminalCell[width * height];
			for (int i = 0; i < height; i++)
			{
				System.Array.Copy(cells, (i + y) * columns + x, buffer, i * width, width);
			}
			for (int j = 0; j < height; j++)
			{
				System.Array.Copy(buffer, j * width, cells, (j + targetY) * columns + targetX, width);
			}
		}

		/// <summary>
		/// Erased cells take the current foreground and background colors and lose all other
		/// attributes.
		/// </summary>
		private void ClearCells(int x, int y, int width, int height)
		{
			Rebex.TerminalEmulation.TerminalCell blank = default(Rebex.TerminalEmulation.TerminalCell);
			blank.Character = ' ';
			blank.BackColor = backColor;
			blank.ForeColor = foreColor;
			blank.Italic = false;
			blank.Underline = Rebex.TerminalEmulation.ConsoleUnderline.None;
			blank.Bold = false;
			blank.Blink = false;
			int index = y * columns + x;
			for (int i = 0; i < height; i++)
			{
				for (int j = 0; j < width; j++)
				{
					cells[index + j] = blank;
				}
				index += columns;
			}
		}

		/// <summary>
		/// True only for a rectangle with positive size that lies fully inside the grid.
		/// </summary>
		private bool IsValidArea(int x, int y, int width, int height)
		{
			if (x < 0 || y < 0 || width <= 0 || height <= 0)
			{
				return false;
			}
			if (x + width > columns)
			{
				return false;
			}
			if (y + height > rows)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Erase request: it is applied to the mirror console first with the current colors, then
		/// to the cells and the pixels.
		/// </summary>
		void fgqin.wqbrq(int x, int y, int width, int height)
		{
			if (screen != null)
			{
				screen.SetColor(foreColor, backColor);
				screen.Clear(x, y, width, height);
			}
			EraseArea(x, y, width, height);
		}

		/// <summary>
		/// Invalid rectangles are ignored silently. The pixel fill adds scrollOffset because it
		/// draws in view rows.
		/// </summary>
		private void EraseArea(int x, int y, int width, int height)
		{
			lock (syncRoot)
			{
				if (IsValidArea(x, y, width, height))
				{
					ClearSelection();
					ClearCells(x, y, width, height);
					FillBackground(x, y + scrollOffset, width, height);
					bhtpn();
				}
			}
		}

		/// <summary>
		/// Erases the parts of area not covered by common, using four screen bands around it. Each
		/// erased piece is also recorded in erased when a list is given, so the console can be
		/// cleared to match.
		/// </summary>
		private void EraseUncovered(System.Drawing.Rectangle area, System.Drawing.Rectangle common, System.Collections.Generic.List<System.Drawing.Rectangle> erased)
		{
			if (common.Width == 0 || common.Height == 0)
			{
				EraseArea(area.X, area.Y, area.Width, area.Height);
				return;
			}
			uncoveredAreas[0] = new System.Drawing.Rectangle(0, 0, columns, common.Top);
			uncoveredAreas[1] = new System.Drawing.Rectangle(0, common.Bottom, columns, rows - common.Bottom);
			uncoveredAreas[2] = new System.Drawing.Rectangle(0, common.Top, common.Left, common.Height);
			uncoveredAreas[3] = new System.Drawing.Rectangle(common.Right, common.Top, columns - common.Right, common.Height);
			for (int i = 0; i < 4; i++)
			{
				System.Drawing.Rectangle part = System.Drawing.Rectangle.Intersect(uncoveredAreas[i], area);
				if (part.Width != 0 && part.Height != 0)
				{
					erased?.Add(part);
					EraseArea(part.X, part.Y, part.Width, part.Height);
				}
			}
		}

		/// <summary>
		/// Moves a rectangle of cells. Both source and target must lie inside the grid, or nothing
		/// happens. The cells are copied, the pixels are shifted, and the uncovered part of the
		/// source is erased. The console copy and clears run after the lock is released.
		/// </summary>
		void fgqin.tstcl(int x, int y, int width, int height, int targetX, int targetY)
		{
			System.Collections.Generic.List<System.Drawing.Rectangle> erased;
			if (screen != null)
			{
				erased = new System.Collections.Generic.List<System.Drawing.Rectangle>();
			}
			else
			{
				erased = null;
			}
			lock (syncRoot)
			{
				if (!IsValidArea(x, y, width, height))
				{
					return;
				}
				if (!IsValidArea(targetX, targetY, width, height))
				{
					return;
				}
				ClearSelection();
				System.Drawing.Rectangle source = new System.Drawing.Rectangle(x, y, width, height);
				System.Drawing.Rectangle target = new System.Drawing.Rectangle(targetX, targetY, width, height);
				System.Drawing.Rectangle common = System.Drawing.Rectangle.Intersect(source, target);
				EraseCursor();
				CopyCells(x, y, width, height, targetX, targetY);
				// When the view is scrolled back, rows of the moved region that fall past the
				// visible screen rows (hidden) cannot be copied as pixels; they are redrawn from
				// cells instead.
				if (scrollOffset > 0)
				{
					int visibleRows = rows - scrollOffset;
					if (visibleRows > 0)
					{
						int hidden = System.Math.Min(System.Math.Max(0, System.Math.Max(source.Bottom, target.Bottom) - visibleRows), height);
						if (hidden < height)
						{
							ScrollPixels(x, y + scrollOffset, width, height - hidden, targetX, targetY + scrollOffset);
						}
						if (hidden > 0)
						{
							kjfak(targetX, targetY + scrollOffset + height - hidden, width, hidden);
						}
					}
				}
				else
				{
					ScrollPixels(x, y + scrollOffset, width, height, targetX, targetY + scrollOffset);
				}
				EraseUncovered(source, common, erased);
				bhtpn();
			}
			if (screen != null)
			{
				screen.SetColor(foreColor, backColor);
				screen.Copy(x, y, targetX, targetY, width, height);
				foreach (System.Drawing.Rectangle area in erased)
				{
					screen.Clear(area.X, area.Y, area.Width, area.Height);
				}
			}
		}

		/// <summary>
		/// Feature switch. jggxe forces a full repaint with a fresh background color; oyiyo fills
		/// the test pattern. ukbso adds a stop at the cursor, keeping the list sorted and ignoring
		/// duplicates. euffy removes the stop at the cursor if there is one, and webbe removes all
		/// stops. Any other value throws.
		/// </summary>
		void fgqin.szlfm(dksnd feature)
		{
			lock (syncRoot)
			{
				switch (feature)
				{
				case dksnd.jggxe:
					cachedBackground = null;
					kjfak(0, 0, columns, rows);
					break;
				case dksnd.oyiyo:
					FillTestPattern(feature);
					break;
				case dksnd.ukbso:
				{
					if (tabStops.Count == 0)
					{
						tabStops.Add(cursor.X);
						break;
					}
					int index = tabStops.BinarySearch(cursor.X);
					if (index < 0)
					{
						tabStops.Insert(~index, cursor.X);
					}
					break;
				}
				case dksnd.euffy:
					if (tabStops.Count > 0)
					{
						int index = tabStops.BinarySearch(cursor.X);
						if (index >= 0)
						{
							tabStops.RemoveAt(index);
							break;
						}
					}
					break;
				case dksnd.webbe:
					tabStops.Clear();
					break;
				default:
					throw zpowm.qaeiq("feature", feature, "Argument is out of range of valid values.");
				}
			}
		}

		/// <summary>
		/// Fills every cell with 'E' in color 7 on the default background, then repaints the whole
		/// view and writes it to the console.
		/// </summary>
		private void FillTestPattern(dksnd feature)
		{
			lock (syncRoot)
			{
				ClearSelection();
				if (feature != dksnd.oyiyo)
				{
					throw zpowm.qaeiq("feature", feature, "Argument is out of range of valid values.");
				}
				Rebex.TerminalEmulation.TerminalCell pattern = default(Rebex.TerminalEmulation.TerminalCell);
				pattern.Character = 'E';
				pattern.ForeColor = 7;
				for (int i = 0; i < cells.Length; i++)
				{
					cells[i] = pattern;
				}
				kjfak(0, 0, columns, rows);
				WriteScreenArea(0, 0, columns, rows);
			}
		}

		/// <summary>
		/// Index 0 is the newest history line. Out-of-range reads return null, and out-of-range
		/// writes are ignored.
		/// </summary>
		Rebex.TerminalEmulation.TerminalCell[] ksoxn.vwqvt(int index)
		{
			if (index < 0 || index >= history.Count)
			{
				return null;
			}
			return history[index];
		}

		void ksoxn.fqpbh(int index, Rebex.TerminalEmulation.TerminalCell[] line)
		{
			if (index >= 0 && index < history.Count)
			{
				history[index] = line;
			}
		}

		/// <summary>
		/// Returns a view over one row starting at column. The length is clipped to the row end:
		/// with 80 columns, column 75 and length 10 give 5 cells.
		/// </summary>
		tilav ksoxn.duxmi(int row, int column, int length)
		{
			lock (syncRoot)
			{
				int offset = row * columns + column;
				int count = System.Math.Min(length, columns - column);
				return new tilav(cells, offset, count);
			}
		}

		/// <summary>
		/// Scrolls the scroll region up one line. For a partial region, its rows are moved up
		/// through tstcl and nothing enters history. The return value tells the caller to notify
		/// the host.
		/// </summary>
		private bool ScrollUp()
		{
			if (scrollTop != 0 || scrollBottom != rows)
			{
				self.tstcl(0, scrollTop + 1, columns, scrollBottom - scrollTop - 1, 0, scrollTop);
				return false;
			}
			bool changed = false;
			// Only the default buffer records history. changed stays false once the list is full,
			// because the insert and trim leave the count the same (256 before and 256 after at
			// the default limit).
			if (bufferKind == default(tokbh))
			{
				int count = history.Count;
				AddHistoryLine(qguda(0));
				if (count != history.Count)
				{
					changed = true;
				}
			}
			CopyCells(0, 1, columns, rows - 1, 0, 0);
			ClearCells(0, rows - 1, columns, 1);
			if (screen != null)
			{
				screen.SetColor(foreColor, backColor);
				screen.Scroll(1);
			}
			// Scroll locked: the offset grows so the view stays on the same content, and no host
			// notification is requested.
			if (scrollLocked)
			{
				scrollOffset++;
				ShiftSelection(1);
				changed = false;
			}
			else if (scrollOffset == 0)
			{
				ShiftSelection(1);
				ScrollPixels(0, 1, columns, rows - 1, 0, 0);
				FillBackground(0, rows - 1, columns, 1);
				bhtpn();
			}
			else
			{
				// Scrolled back in the default buffer: raising the offset keeps the view fixed
				// until it reaches historyLimit, after which the pixels shift instead.
				if (bufferKind == default(tokbh))
				{
					if (scrollOffset < historyLimit)
					{
						scrollOffset++;
						changed = true;
					}
					else
					{
						ScrollPixels(0, 1, columns, rows - 1, 0, 0);
					}
				}
				ShiftSelection(1);
			}
			return changed;
		}

		/// <summary>
		/// Erases the whole display. In wffye mode the screen rows are first saved to history in
		/// order, so the bottom row becomes the newest line. Rows that qguda returns as empty
		/// arrays are dropped from the front, which holds the bottom rows. swvgq also empties
		/// history and returns the view to the live bottom.
		/// </summary>
		void fgqin.duktr(vxodh mode)
		{
			bool changed = false;
			lock (syncRoot)
			{
				int count = history.Count;
				if (mode == vxodh.wffye)
				{
					System.Collections.Generic.List<Rebex.TerminalEmulation.TerminalCell[]> lines = new System.Collections.Generic.List<Rebex.TerminalEmulation.TerminalCell[]>();
					for (int i = 0; i < rows; i++)
					{
						lines.Insert(0, qguda(i));
					}
					int empty;
					for (empty = 0; empty < lines.Count && lines[empty].Length == 0; empty++)
					{
					}
					lines.RemoveRange(0, empty);
					AddHistoryLines(lines);
				}
				self.wqbrq(0, 0, columns, rows);
				if (mode == vxodh.swvgq)
				{
					ClearSelection();
					history.Clear();
					changed = SetScrollOffset(0);
				}
				changed |= count != history.Count;
			}
			if (changed && !scrollLocked)
			{
				host.iysma();
			}
		}

		/// <summary>
		/// Switches between the default and iqmai buffers; other values and no-op switches are
		/// ignored. Entering iqmai pushes the current screen rows into history, and leaving removes
		/// up to rows lines again; with 24 rows, 24 lines are added and later removed. The arrays
		/// are then swapped, optionally cleared, repainted and written to the console.
		/// </summary>
		void fgqin.qdati(tokbh kind, bool clear)
		{
			bool changed = false;
			lock (syncRoot)
			{
				if (bufferKind == kind)
				{
					return;
				}
				if (kind != default(tokbh) && kind != tokbh.iqmai)
				{
					return;
				}
				ClearSelection();
				if (scrollOffset != 0)
				{
					scrollOffset = 0;
					changed = true;
				}
				if (kind == tokbh.iqmai)
				{
					if (history.Count < historyLimit - 1)
					{
						changed = true;
					}
					for (int i = 0; i < rows; i++)
					{
						history.Insert(0, qguda(i));
					}
				}
				else
				{
					history.RemoveRange(0, System.Math.Min(rows, history.Count));
					if (history.Count < historyLimit - 1)
					{
						changed = true;
					}
				}
				Rebex.TerminalEmulation.TerminalCell[] previous = cells;
				cells = alternateCells;
				alternateCells = previous;
				bufferKind = kind;
				if (clear)
				{
					ClearCells(0, 0, columns, rows);
				}
				kjfak(0, 0, columns, rows);
				if (screen != null)
				{
					if (clear)
					{
						screen.SetColor(foreColor, backColor);
						screen.Clear(0, 0, columns, rows);
					}
					else
					{
						WriteScreenArea(0, 0, columns, rows);
					}
				}
			}
			if (changed)
			{
				host.iysma();
			}
		}

		int fgqin.mqcat
		{
			get
			{
				return cursor.X;
			}
		}

		/// <summary>
		/// cursor.X can equal columns after the last column is written (a pending wrap), so it is
		/// clamped here for callers that need a real cell.
		/// </summary>
		int fgqin.pxies
		{
			get
			{
				lock (syncRoot)
				{
					return System.Math.Min(cursor.X, columns - 1);
				}
			}
		}

		int fgqin.afciy
		{
			get
			{
				return cursor.Y;
			}
		}

		bool fgqin.kxmch
		{
			get
			{
				return cursorVisible;
			}
			// A repaint happens only when visibility actually changes and the cursor is not
			// suspended. With wide characters, three cells starting one to the left are repainted
			// so both halves of a wide cell are covered.
			set
			{
				lock (syncRoot)
				{
					bool redraw = cursorVisible != value && !cursorSuspended;
					cursorVisible = value;
					if (redraw)
					{
						if (hasWideChars)
						{
							kjfak(System.Math.Max(0, cursor.X - 1), cursor.Y + scrollOffset, 3, 1);
						}
						else
						{
							kjfak(cursor.X, cursor.Y + scrollOffset, 1, 1);
						}
					}
				}
			}
		}

		/// <summary>
		/// Sets the suspended flag for a moment so lpfxq paints the cursor cell without the cursor,
		/// then restores it. Nothing is done when the cursor is past the last column.
		/// </summary>
		private void EraseCursor()
		{
			if (cursorVisible && !cursorSuspended && cursor.X < columns)
			{
				bool wasSuspended = cursorSuspended;
				cursorSuspended = true;
				if (hasWideChars)
				{
					kjfak(System.Math.Max(0, cursor.X - 1), cursor.Y + scrollOffset, 3, 1);
				}
				else
				{
					kjfak(cursor.X, cursor.Y + scrollOffset, 1, 1);
				}
				cursorSuspended = wasSuspended;
			}
		}

		/// <summary>
		/// Repaints the cursor cell so it is drawn with the cursor; it has no effect when the
		/// cursor is hidden or suspended.
		/// </summary>
		public void bhtpn()
		{
			if (cursorVisible && !cursorSuspended)
			{
				if (hasWideChars)
				{
					kjfak(System.Math.Max(0, cursor.X - 1), cursor.Y + scrollOffset, 3, 1);
				}
				else
				{
					kjfak(cursor.X, cursor.Y + scrollOffset, 1, 1);
				}
			}
		}

		public int pvblo
		{
			get
			{
				return rows;
			}
		}

		public int ihkms
		{
			get
			{
				return columns;
			}
		}

		Rebex.TerminalEmulation.TerminalCell[] ksoxn.dldan
		{
			get
			{
				return cells;
			}
		}

		/// <summary>
		/// Clamps the position into the grid, then repaints both the old and the new cursor cells.
		/// </summary>
		void fgqin.amqzz(int x, int y)
		{
			lock (syncRoot)
			{
				int oldX = cursor.X;
				int oldY = cursor.Y;
				cursor.X = System.Math.Max(System.Math.Min(x, columns - 1), 0);
				cursor.Y = System.Math.Max(System.Math.Min(y, rows - 1), 0);
				if (cursorVisible && !cursorSuspended)
				{
					if (hasWideChars)
					{
						kjfak(System.Math.Max(0, oldX - 1), oldY + scrollOffset, 3, 1);
						kjfak(System.Math.Max(0, cursor.X - 1), cursor.Y + scrollOffset, 3, 1);
					}
					else
					{
						kjfak(oldX, oldY + scrollOffset, 1, 1);
						kjfak(cursor.X, cursor.Y + scrollOffset, 1, 1);
					}
				}
			}
		}

		void fgqin.hdamy(mxwbv character)
		{
			self.pberc(new mxwbv[1] { character });
		}

		/// <summary>
		/// Writes characters at the cursor. first..last tracks the changed columns on the current
		/// row, which are flushed through UpdateLine on each line change and at the end. When the
		/// cursor is hidden, last starts one below first, so a row with no changes flushes nothing.
		/// The host is notified after the lock only if a scroll happened and scroll lock is off.
		/// </summary>
		void ksoxn.pberc(System.Collections.Generic.IList<mxwbv> characters)
		{
			bool scrolled = false;
			lock (syncRoot)
			{
				bool cursorShown = cursorVisible && !cursorSuspended;
				int first = cursor.X;
				int last = cursor.X;
				if (!cursorShown)
				{
					last--;
				}
				Rebex.TerminalEmulation.TerminalCell blank;
				blank = default(Rebex.TerminalEmulation.TerminalCell);
				blank.BackColor = backColor;
				blank.ForeColor = foreColor;
				blank.Italic = italic;
				blank.Underline = underline;
				blank.Bold = intensity == otkfd.kvbxe;
				blank.Blink = blinking != default(xnhav);
				for (int i = 0; i < characters.Count; i++)
				{
					mxwbv character = characters[i];
					int code = character.zvpyr;
					blank.LeftHalfOfWideChar = false;
					blank.RightHalfOfWideChar = false;
					// Backspace (8) and DEL (127) move left; DEL also blanks the cell it lands on.
					// At column 0 they wrap to the end of the previous row only when options.wfypu
					// is set, flushing the current row first.
					if (code == 8 || code == 127)
					{
						if (cursor.X > 0)
						{
							// Moving left off the left half of a wide character widens the repaint
							// to include its right half.
							if (cursorShown && cursor.X < columns && cells[cursor.Y * columns + cursor.X].LeftHalfOfWideChar)
							{
								last = System.Math.Max(last, cursor.X + 1);
							}
							cursor.X--;
							if (code == 127)
							{
								blank.Character = ' ';
								blank.serck = false;
								cells[cursor.Y * columns + cursor.X] = blank;
							}
							first = System.Math.Min(first, cursor.X);
						}
						else if (cursor.Y > 0 && options.wfypu)
						{
							if (last >= first)
							{
								if (hasWideChars)
								{
									last++;
								}
								UpdateLine(first, cursor.Y, last - first + 1);
							}
							last = (first = columns - 1);
							if (!cursorShown)
							{
								last--;
							}
							cursor.Y--;
							cursor.X = columns - 1;
							if (code == 127)
							{
								blank.Character = ' ';
								blank.serck = false;
								cells[cursor.Y * columns + cursor.X] = blank;
							}
						}
						continue;
					}
					bool lineBreak = false;
					// Tab jumps to the next stop. Past the right edge, kubvn forces a line break.
					// Without a pending wrap, or without abhmz, the cursor stops at the last
					// column. From a pending wrap the tab is dropped.
					if (code == 9)
					{
						bool pastEnd = cursor.X >= columns;
						cursor.X = GetNextTabStop();
						if (cursor.X >= columns)
						{
							if (options.kubvn)
							{
								lineBreak = true;
							}
							else if (!pastEnd || !options.abhmz)
							{
								cursor.X = columns - 1;
							}
							else if (cursor.X <= columns)
							{
								continue;
							}
							else
							{
								lineBreak = true;
							}
						}
						if (!lineBreak)
						{
							last = System.Math.Max(last, cursor.X);
							continue;
						}
					}
					else if (code != 10 && code != 13)
					{
						// Other control codes below 32 are stored as spaces.
						if (code >= 0 && code < 32)
						{
							code = 32;
							character = new mxwbv(code);
						}
						// The cursor sits past the last column (pending wrap), so the line breaks
						// first and i-- reprocesses the same character on the new line.
						if (cursor.X >= columns)
						{
							i--;
							lineBreak = true;
						}
						else
						{
							bool wide = nghsy.ldkvc(character);
							blank.kfzwg = character;
							blank.serck = false;
							blank.LeftHalfOfWideChar = wide;
							if (wide && !hasWideChars)
							{
								hasWideChars = true;
							}
							// A wide character takes two cells, written as a left half and then a
							// right half; a narrow character stops after the first pass.
							for (int half = 0; half < 2; half++)
							{
								int index = cursor.Y * columns + cursor.X;
								int column = cursor.X;
								if (cursorShown)
								{
									last = System.Math.Max(last, cursor.X + 1);
								}
								else if (last < column)
								{
									// With a hidden cursor, rewriting an identical space with the
									// same background does not widen the dirty range.
									if (code == 32 && cells[index].kfzwg == character && blank.BackColor == cells[index].BackColor)
									{
										column = last;
									}
									last = column;
								}
								cells[index] = blank;
								cursor.X++;
								// Without abhmz the cursor stays on the last column and the next
								// character overwrites it. With abhmz, cursor.X stays at columns,
								// and a break happens now only for kubvn or an overflow.
								if (cursor.X >= columns)
								{
									if (!options.abhmz)
									{
										cursor.X = columns - 1;
									}
									else
									{
										lineBreak = cursor.X > columns || options.kubvn;
										break;
									}
								}
								if (!wide || half != 0)
								{
									break;
								}
								blank.LeftHalfOfWideChar = false;
								blank.RightHalfOfWideChar = true;
							}
						}
						if (!lineBreak)
						{
							continue;
						}
					}
					// A line feed at a pending-wrap position is handled like a wrap: code 0 sets
					// serck and returns to column 0.
					if (cursor.X >= columns && code == 10)
					{
						code = 0;
					}
					if (code != 10)
					{
						if (code != 13)
						{
							// serck on the row's last cell marks a soft wrap; ipljo follows it to
							// join words across lines. A carriage return only moves the cursor to
							// column 0.
							cells[cursor.Y * columns + columns - 1].serck = true;
						}
						cursor.X = 0;
					}
					int row = cursor.Y;
					if (code != 13)
					{
						int next = row + 1;
						// Reaching the bottom of the scroll region flushes the row and scrolls,
						// leaving cursor.Y unchanged. Below the region, the cursor just stops at
						// the last row.
						if (next == scrollBottom)
						{
							if (last >= first)
							{
								if (hasWideChars)
								{
									last++;
								}
								UpdateLine(first, row, last - first + 1);
							}
							EraseCursor();
							scrolled |= ScrollUp();
							first = (last = cursor.X);
							if (!cursorShown)
							{
								last--;
							}
							continue;
						}
						if (next >= rows)
						{
							cursor.Y = rows - 1;
						}
						else
						{
							cursor.Y = next;
						}
					}
					if (last >= first)
					{
						if (hasWideChars)
						{
							last++;
						}
						UpdateLine(first, row, last - first + 1);
					}
					first = (last = cursor.X);
					if (!cursorShown)
					{
						last--;
					}
				}
				if (last >= first)
				{
					if (hasWideChars)
					{
						last++;
					}
					UpdateLine(first, cursor.Y, last - first + 1);
				}
			}
			if (scrolled && !scrollLocked)
			{
				host.iysma();
			}
		}

		/// <summary>
		/// Writes each row of the area to the console. It does nothing without a console or when
		/// the first row is out of range.
		/// </summary>
		private void WriteScreenArea(int x, int y, int width, int height)
		{
			if (screen != null && y >= 0 && y < rows && width > 0 && height > 0)
			{
				for (int i = 0; i < height; i++)
				{
					WriteScreenLine(x, y + i, width);
				}
			}
		}

		/// <summary>
		/// Sends each run of cells with equal colors as one SetColor/Write pair. For example, five
		/// cells in color 7 followed by three in color 2 give two writes, the second at x + 5. The
		/// length is clipped to the end of the row.
		/// </summary>
		private void WriteScreenLine(int x, int row, int length)
		{
			if (screen == null)
			{
				return;
			}
			if (row < 0 || row >= rows || length <= 0)
			{
				return;
			}
			if (x + length > columns)
			{
				length = columns - x;
			}
			int fore = -1;
			int back = -1;
			System.Text.StringBuilder text = new System.Text.StringBuilder();
			int index = row * columns + x;
			for (int i = 0; i < length; i++)
			{
				Rebex.TerminalEmulation.TerminalCell cell = cells[index];
				if (fore != cell.ForeColor || back != cell.BackColor)
				{
					if (i > 0)
					{
						screen.SetColor(fore, back);
						screen.Write(x, row, text.ToString());
						x += text.Length;
						text.Length = 0;
					}
					fore = cell.ForeColor;
					back = cell.BackColor;
				}
				nghsy.jnnam(text, cell.kfzwg);
				index++;
			}
			screen.SetColor(fore, back);
			screen.Write(x, row, text.ToString());
		}

		/// <summary>
		/// Row is a buffer row; it is written to the console and drawn at the matching view row.
		/// </summary>
		private void UpdateLine(int x, int row, int length)
		{
			if (screen != null)
			{
				WriteScreenLine(x, row, length);
			}
			if (!canvasUnavailable)
			{
				lpfxq(canvas, font, x, row + scrollOffset, length, 1);
			}
		}

		/// <summary>
		/// Coordinates are view cells, with history rows above row 0 when the view is scrolled
		/// back.
		/// </summary>
		public void kjfak(int x, int y, int width, int height)
		{
			if (!canvasUnavailable)
			{
				lpfxq(canvas, font, x, y, width, height);
			}
		}

		public void awmuw(System.Collections.Generic.IEnumerable<System.Drawing.Rectangle> areas)
		{
			if (canvasUnavailable)
			{
				return;
			}
			foreach (System.Drawing.Rectangle area in areas)
			{
				lpfxq(canvas, font, area.Left, area.Top, area.Width, area.Height);
			}
		}

		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, UnmanagedCode = true)]
		public void lpfxq(qrkdm target, wnkgo cellFont, int x, int y, int width, int height)
		{
			if (target == null || target.bpxtc)
			{
				return;
			}
			DisplayFont fontInfo = ((cellFont != null) ? target.imitr(cellFont) : null);
			if (cellFont == null)
			{
				throw new System.InvalidOperationException("Font not specified.");
			}
			lock (syncRoot)
			{
				if (disposed)
				{
					return;
				}
				// If the palette or options changed since the last snapshot, the brush cache is
				// rebuilt before drawing.
				if (palette.tgphh != paletteVersion || options.hdvir != optionsVersion)
				{
					ResetColorCache();
				}
				// Areas outside the grid are painted with color 0, or with the foreground color
				// under the reverse option (7 if the foreground is 16 or above). A non-standard
				// scheme can override this color.
				DisplayColor emptyBrush = (options.ypjzc ? GetBrush(target, (foreColor < 16) ? foreColor : 7) : GetBrush(target, 0));
				if (options.ColorScheme != Rebex.TerminalEmulation.TerminalColorScheme.Standard)
				{
					int schemeBack;
					int schemeFore;
					options.hhwcv(palette, false, Rebex.TerminalEmulation.ConsoleUnderline.None, false, false, out schemeBack, out schemeFore);
					if (options.ypjzc)
					{
						if (schemeBack < 16)
						{
							emptyBrush = GetBrush(target, schemeBack);
						}
					}
					else if (schemeFore < 16)
					{
						emptyBrush = GetBrush(target, schemeFore);
					}
				}
				int backIndex = 0;
				DisplayColor backBrush = GetBrush(target, 0);
				int foreIndex = 0;
				DisplayColor foreBrush = GetBrush(target, 0);
				try
				{
					uwjra clipped = target as uwjra;
					fontInfo.Refresh();
					int charWidth = fontInfo.CellWidth;
					int charHeight = fontInfo.CellHeight;
					// offset is relative to the active cells; a negative value selects history
					// line (-offset - 1) / columns. For example, buffer row -1 selects history[0],
					// and row -2 selects history[1].
					int offset = (y - scrollOffset) * columns + x;
					int row = y;
					for (int i = 0; i < height; i++, offset += columns, row++)
					{
						int column = x;
						// Rows above or below the grid are filled with the empty color. Drawing
						// stops at the first row below the surface.
						if (row < 0 || row >= rows)
						{
							int pixelTop = row * charHeight;
							if (pixelTop >= pixelHeight)
							{
								break;
							}
							if (pixelTop + charHeight >= 0)
							{
								target.ywreo(emptyBrush, column * charWidth, pixelTop, width * charWidth, charHeight);
							}
							continue;
						}
						Rebex.TerminalEmulation.TerminalCell[] line = null;
						if (offset < 0)
						{
							int index = (-offset - 1) / columns;
							line = ((index >= history.Count) ? new Rebex.TerminalEmulation.TerminalCell[0] : history[index]);
						}
						bool cursorRow = cursorVisible && !cursorSuspended && row == cursor.Y + scrollOffset;
						int selectionFrom = columns;
						int selectionTo = -1;
						// The selection is stored in buffer rows, so the view row is converted
						// back before comparing.
						int bufferRow = row - scrollOffset;
						if (selectionMode >= Rebex.TerminalEmulation.TextSelectionMode.Stream && selectionStart.Y <= bufferRow && bufferRow <= selectionEnd.Y)
						{
							selectionFrom = ((bufferRow == selectionStart.Y || selectionMode == Rebex.TerminalEmulation.TextSelectionMode.Block) ? selectionStart.X : 0);
							selectionTo = ((bufferRow == selectionEnd.Y || selectionMode == Rebex.TerminalEmulation.TextSelectionMode.Block) ? (selectionEnd.X + 1) : columns);
						}
						for (int j = 0; j < width; j++)
						{
							if (column < 0)
							{
								target.ywreo(emptyBrush, column * charWidth, row * charHeight, System.Math.Min(width, -column) * charWidth, charHeight);
								j = -column;
								if (j >= width)
								{
									continue;
								}
							}
							cdkbp attributes = cdkbp.vfifi;
							Rebex.TerminalEmulation.TerminalCell cell;
							if (offset >= 0)
							{
								if (column >= columns)
								{
									target.ywreo(emptyBrush, column * charWidth, row * charHeight, (width - j) * charWidth, charHeight);
									continue;
								}
								cell = cells[offset + j];
							}
							else
							{
								cell = ((column >= line.Length) ? blankCells[0] : line[column]);
							}
							int fore = cell.ForeColor;
							int back = cell.BackColor;
							int cursorFore = fore;
							int cursorBack = back;
							Rebex.TerminalEmulation.CursorStyle cursorStyle = Rebex.TerminalEmulation.CursorStyle.Block;
							if (options.ColorScheme == Rebex.TerminalEmulation.TerminalColorScheme.Standard)
							{
								attributes = options.leuhm(cell.Italic, cell.Underline, cell.Bold, cell.Blink);
							}
							else
							{
								options.laydm(palette, cell.Italic, cell.Underline, cell.Bold, cell.Blink, ref fore, ref back, out attributes);
							}
							if (cell.LeftHalfOfWideChar)
							{
								attributes |= cdkbp.oilbv;
							}
							if (cell.RightHalfOfWideChar)
							{
								attributes |= cdkbp.mytmm;
							}
							// A cell under the cursor takes its colors from host.mdfuy; only a
							// Block cursor recolors the cell itself. Otherwise, a selected cell,
							// or any cell under the reverse option (but not both), swaps
							// foreground and background. Equal colors then get background 7, and a
							// foreground of 7 gets background 0.
							bool atCursor = false;
							bool selected = false;
							if (column >= selectionFrom && column < selectionTo)
							{
								selected = true;
							}
							if (cursorRow && (column == cursor.X || (cell.RightHalfOfWideChar && column - 1 == cursor.X) || (cell.LeftHalfOfWideChar && column + 1 == cursor.X)))
							{
								atCursor = true;
								host.mdfuy(ref cursorFore, ref cursorBack, selected, out cursorStyle);
								if (cursorStyle == Rebex.TerminalEmulation.CursorStyle.Block)
								{
									fore = cursorFore;
									back = cursorBack;
								}
							}
							else if (selected != options.ypjzc)
							{
								int swap = fore;
								fore = back;
								back = swap;
								if (fore == back)
								{
									back = 7;
								}
								else if (fore == 7)
								{
									back = 0;
								}
							}
							// Brushes for indices 16 and above are not cached, so each one is
							// disposed when replaced here and again in the finally block.
							if (backIndex != back)
							{
								if (backIndex >= 16)
								{
									backBrush.Dispose();
								}
								backBrush = GetBrush(target, back);
								backIndex = back;
							}
							int code = cell.kfzwg.zvpyr;
							// Runs of spaces without attribute bits in mask 12 are filled as one
							// rectangle. A run ends at the cursor, at a selection boundary, or at
							// a cell with a different character, underline, blink or background.
							if (!atCursor && code == 32 && (attributes & (cdkbp)12) == 0)
							{
								int run = 1;
								for (; column + run < columns && j + run < width; run++)
								{
									if (row == cursor.Y + scrollOffset && column + run == cursor.X)
									{
										break;
									}
									if (selected)
									{
										if (column + run >= selectionTo)
										{
											break;
										}
									}
									else if (column + run < selectionTo && column + run >= selectionFrom)
									{
										break;
									}
									Rebex.TerminalEmulation.TerminalCell next = ((offset < 0) ? ((column + run >= line.Length) ? blankCells[0] : line[column + run]) : cells[offset + j + run]);
									if (next.kfzwg != code || next.Underline != cell.Underline || next.Blink != cell.Blink || next.BackColor != cell.BackColor)
									{
										break;
									}
								}
								target.ywreo(backBrush, column * charWidth, row * charHeight, run * charWidth, charHeight);
								column += run;
								j += run - 1;
							}
							else
							{
								if (foreIndex != fore)
								{
									if (foreIndex >= 16)
									{
										foreBrush.Dispose();
									}
									foreBrush = GetBrush(target, fore);
									foreIndex = fore;
								}
								if (disposed)
								{
									return;
								}
								target.mgitv(code, column * charWidth, row * charHeight, fontInfo, attributes, foreBrush, backBrush);
								// Non-block cursors are drawn as an overlay clipped to part of the
								// cell, in cursor colors. Both shapes use 1% of the cell height as
								// the unit. With a 20-pixel height: Underline starts 16 pixels
								// down, leaves a 1-pixel gap at the bottom and is 3 pixels tall.
								// Beam gaps are 2 pixels on the left and 16 on the right, with a
								// width of at least 1.
								if (clipped != null && cursorStyle != Rebex.TerminalEmulation.CursorStyle.Block)
								{
									float percent = 0.01f * charHeight;
									int cellLeft = column * charWidth;
									int cellTop = row * charHeight;
									if (cursorStyle == Rebex.TerminalEmulation.CursorStyle.Underline)
									{
										int lineTop = (int)(percent * 80f);
										int bottomGap = (int)(percent * 5f);
										int lineHeight = System.Math.Max(1, charHeight - lineTop - bottomGap);
										clipped.kisqj(new System.Drawing.Rectangle(cellLeft, cellTop + lineTop, charWidth, lineHeight));
										clipped.mgitv(code, column * charWidth, row * charHeight, fontInfo, attributes, GetBrush(target, cursorFore), GetBrush(target, cursorBack));
										clipped.kisqj(System.Drawing.Rectangle.Empty);
									}
									else if (cursorStyle == Rebex.TerminalEmulation.CursorStyle.Beam)
									{
										int leftGap = (int)(percent * 10f);
										int rightGap = (int)(percent * 80f);
										int beamWidth = System.Math.Max(1, charWidth - leftGap - rightGap);
										clipped.kisqj(new System.Drawing.Rectangle(cellLeft + leftGap, cellTop + 1, beamWidth, charHeight - 1));
										clipped.mgitv(code, column * charWidth, row * charHeight, fontInfo, attributes, GetBrush(target, cursorFore), GetBrush(target, cursorBack));
										clipped.kisqj(System.Drawing.Rectangle.Empty);
									}
								}
								column++;
							}
						}
					}
				}
				finally
				{
					// Runs even on an early return or an exception, so the target is finished and
					// any uncached brushes are released.
					target.gbwrc();
					if (foreIndex >= 16)
					{
						foreBrush.Dispose();
					}
					if (backIndex >= 16)
					{
						backBrush.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Indices at or above palette.vfdki fall back to 1. Indices below 16 return a cached
		/// brush; higher ones return a new brush that the caller must dispose.
		/// </summary>
		private DisplayColor GetBrush(qrkdm target, int colorIndex)
		{
			if (colorIndex >= palette.vfdki)
			{
				colorIndex = 1;
			}
			if (colorIndex >= 16)
			{
				return target.pxrzz(palette.GetColor(colorIndex));
			}
			if (brushes[colorIndex] == null)
			{
				brushes[colorIndex] = target.pxrzz(palette.GetColor(colorIndex));
			}
			return brushes[colorIndex];
		}

		/// <summary>
		/// Builds a reverse-chronological list: history lines (newest first), then the grid rows,
		/// each split at columns and inserted at the front. Reading it from the end writes the
		/// oldest history first, then the screen from top to bottom. Right halves of wide
		/// characters are skipped. The writer is flushed but not disposed, so the stream stays
		/// open.
		/// </summary>
		private void SaveText(System.IO.Stream output, Rebex.TerminalEmulation.TerminalCell[] source, bool includeHistory)
		{
			lock (syncRoot)
			{
				if (output == null)
				{
					throw new System.ArgumentNullException("output");
				}
				if (source == null)
				{
					throw new System.ArgumentNullException("cells");
				}
				System.IO.StreamWriter writer = new System.IO.StreamWriter(output);
				System.Collections.ArrayList lines = new System.Collections.ArrayList();
				if (includeHistory)
				{
					lines.AddRange(history);
				}
				int column = 0;
				Rebex.TerminalEmulation.TerminalCell[] line = new Rebex.TerminalEmulation.TerminalCell[columns];
				for (int i = 0; i < source.Length; i++)
				{
					if (column >= columns)
					{
						lines.Insert(0, line);
						column = 0;
						line = new Rebex.TerminalEmulation.TerminalCell[columns];
					}
					line[column] = source[i];
					column++;
				}
				lines.Insert(0, line);
				for (int i = lines.Count - 1; i >= 0; i--)
				{
					Rebex.TerminalEmulation.TerminalCell[] current = (Rebex.TerminalEmulation.TerminalCell[])lines[i];
					for (int j = 0; j < current.Length; j++)
					{
						if (!current[j].RightHalfOfWideChar)
						{
							nghsy.xplxw(writer, current[j].kfzwg);
						}
					}
					writer.WriteLine();
				}
				writer.Flush();
			}
		}

		/// <summary>
		/// Same line order as SaveText. Changes of background, foreground and underline are
		/// combined into one SGR sequence before the character; underline uses 24 for none, 4 for
		/// single and 21 for double. Each line ends with a reset, and colors are forgotten per line
		/// so the next line restates them. The optional prefix carries the column and row counts.
		/// </summary>
		private void SaveAnsi(System.IO.Stream output, Rebex.TerminalEmulation.TerminalCell[] source, bool includeHistory, bool includeResolution)
		{
			lock (syncRoot)
			{
				if (output == null)
				{
					throw new System.ArgumentNullException("output");
				}
				if (source == null)
				{
					throw new System.ArgumentNullException("cells");
				}
				System.IO.StreamWriter writer = new System.IO.StreamWriter(output);
				if (includeResolution)
				{
					writer.Write("\u001b[{0}$|\u001b[{1}*|", columns, rows);
				}
				System.Collections.ArrayList lines = new System.Collections.ArrayList();
				if (includeHistory)
				{
					lines.AddRange(history);
				}
				int column = 0;
				Rebex.TerminalEmulation.TerminalCell[] line = new Rebex.TerminalEmulation.TerminalCell[columns];
				for (int i = 0; i < source.Length; i++)
				{
					if (column >= columns)
					{
						lines.Insert(0, line);
						column = 0;
						line = new Rebex.TerminalEmulation.TerminalCell[columns];
					}
					line[column] = source[i];
					column++;
				}
				lines.Insert(0, line);
				System.Collections.ArrayList codes = new System.Collections.ArrayList();
				int back = -1;
				int fore = -1;
				Rebex.TerminalEmulation.ConsoleUnderline currentUnderline = Rebex.TerminalEmulation.ConsoleUnderline.None;
				for (int i = lines.Count - 1; i >= 0; i--)
				{
					Rebex.TerminalEmulation.TerminalCell[] current = (Rebex.TerminalEmulation.TerminalCell[])lines[i];
					for (int j = 0; j < current.Length; j++)
					{
						if (current[j].RightHalfOfWideChar)
						{
							continue;
						}
						if (back != current[j].BackColor)
						{
							back = current[j].BackColor;
							codes.Add(Rebex.TerminalEmulation.TerminalPalette.jzjuz(back, false));
						}
						if (fore != current[j].ForeColor)
						{
							fore = current[j].ForeColor;
							codes.Add(Rebex.TerminalEmulation.TerminalPalette.jzjuz(fore, true));
						}
						if (currentUnderline != current[j].Underline)
						{
							currentUnderline = current[j].Underline;
							switch (currentUnderline)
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
							writer.Write("\u001b[{0}", codes[0]);
							for (int k = 1; k < codes.Count; k++)
							{
								writer.Write(";{0}", codes[k]);
							}
							writer.Write("m");
							codes.Clear();
						}
						nghsy.xplxw(writer, current[j].kfzwg);
					}
					writer.Write((i != 0) ? "\u001b[m{0}\r\n" : "\u001b[m", (current.Length == 0) ? "" : "\b");
					back = (fore = -1);
				}
				writer.Flush();
			}
		}

		/// <summary>
		/// Writes an XHTML page, opening a new span with hex colors each time the foreground or
		/// background changes and using u elements for underline. Characters at or below space, and
		/// DEL, become &amp;nbsp;; '"', '&amp;', '&lt;' and '&gt;' are written as numeric entities.
		/// Each line ends with a br element.
		/// </summary>
		private void SaveHtml(System.IO.Stream output, Rebex.TerminalEmulation.TerminalCell[] source, bool includeHistory)
		{
			lock (syncRoot)
			{
				if (output == null)
				{
					throw new System.ArgumentNullException("output");
				}
				if (source == null)
				{
					throw new System.ArgumentNullException("cells");
				}
				System.IO.StreamWriter writer = new System.IO.StreamWriter(output);
				writer.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
				writer.WriteLine("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">");
				writer.WriteLine("<html xmlns=\"http://www.w3.org/1999/xhtml\">");
				writer.WriteLine("<head>");
				writer.WriteLine("<title>Terminal</title>");
				writer.WriteLine("</head>");
				writer.WriteLine("<body style=\"font-family: courier new; font-size: 11pt\">");
				writer.WriteLine();
				System.Collections.ArrayList lines = new System.Collections.ArrayList();
				if (includeHistory)
				{
					lines.AddRange(history);
				}
				int column = 0;
				Rebex.TerminalEmulation.TerminalCell[] line = new Rebex.TerminalEmulation.TerminalCell[columns];
				for (int i = 0; i < source.Length; i++)
				{
					if (column >= columns)
					{
						lines.Insert(0, line);
						column = 0;
						line = new Rebex.TerminalEmulation.TerminalCell[columns];
					}
					line[column] = source[i];
					column++;
				}
				lines.Insert(0, line);
				bool first = true;
				int back = 0;
				int fore = 0;
				Rebex.TerminalEmulation.ConsoleUnderline currentUnderline = Rebex.TerminalEmulation.ConsoleUnderline.None;
				for (int i = lines.Count - 1; i >= 0; i--)
				{
					Rebex.TerminalEmulation.TerminalCell[] current = (Rebex.TerminalEmulation.TerminalCell[])lines[i];
					for (int j = 0; j < current.Length; j++)
					{
						if (current[j].RightHalfOfWideChar)
						{
							continue;
						}
						if (back != current[j].BackColor || fore != current[j].ForeColor || first)
						{
							back = current[j].BackColor;
							fore = current[j].ForeColor;
							if (!first)
							{
								if (currentUnderline != 0)
								{
									currentUnderline = Rebex.TerminalEmulation.ConsoleUnderline.None;
									writer.Write("</u>");
								}
								writer.Write("</span>");
							}
							System.Drawing.Color foreground = palette.GetColor(fore);
							System.Drawing.Color background = palette.GetColor(back);
							writer.Write("<span style=\"background-color: #{0:x2}{1:x2}{2:x2}; color: #{3:x2}{4:x2}{5:x2}\">", background.R, background.G, background.B, foreground.R, foreground.G, foreground.B);
						}
						if (currentUnderline != current[j].Underline || first)
						{
							if (!first && currentUnderline != 0)
							{
								writer.Write("</u>");
							}
							currentUnderline = current[j].Underline;
							if (currentUnderline != 0)
							{
								writer.Write("<u>");
							}
						}
						int code = current[j].kfzwg.zvpyr;
						if (code <= 32 || code == 127)
						{
							writer.Write("&nbsp;");
						}
						else if (code == 62 || code == 60 || code == 38 || code == 34)
						{
							writer.Write("&#{0};", code);
						}
						else
						{
							nghsy.xplxw(writer, current[j].kfzwg);
						}
						if (first)
						{
							first = false;
						}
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
		/// Chooses the active or alternate cells, then the writer for the format. History is
		/// included only with SaveHistory, and the resolution prefix only with
		/// SaveTerminalResolution for ANSI. Image formats always throw, with a message that depends
		/// on jxcpi.fwffx.
		/// </summary>
		public void wmywp(System.IO.Stream output, Rebex.TerminalEmulation.TerminalCaptureFormat format, Rebex.TerminalEmulation.TerminalCaptureOptions captureOptions, wnkgo cellFont, ezsrz buffer)
		{
			lock (syncRoot)
			{
				if (output == null)
				{
					throw new System.ArgumentNullException("output");
				}
				Rebex.TerminalEmulation.TerminalCell[] source;
				switch (buffer)
				{
				case ezsrz.dwqcd:
					source = cells;
					break;
				case ezsrz.rkfss:
					source = alternateCells;
					break;
				default:
					throw zpowm.qaeiq("buffer", buffer, "Argument is out of range of valid values.");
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
					SaveAnsi(output, source, includeHistory, (captureOptions & Rebex.TerminalEmulation.TerminalCaptureOptions.SaveTerminalResolution) != 0);
					break;
				case Rebex.TerminalEmulation.TerminalCaptureFormat.Gif:
				case Rebex.TerminalEmulation.TerminalCaptureFormat.Png:
				case Rebex.TerminalEmulation.TerminalCaptureFormat.Bmp:
				case Rebex.TerminalEmulation.TerminalCaptureFormat.Jpeg:
				case Rebex.TerminalEmulation.TerminalCaptureFormat.Tiff:
					if (jxcpi.fwffx)
					{
						throw new System.NotSupportedException("Image saving is supported on Windows via Rebex.Terminal.Control assembly.");
					}
					throw new System.NotSupportedException("Image saving is not supported on this platform.");
				default:
					throw zpowm.qaeiq("format", format, "Unknown capture format.");
				}
			}
		}

		/// <summary>
		/// Calls canvas.pjwzo and hides the console cursor at 0,0.
		/// </summary>
		void ksoxn.stlig()
		{
			canvas.pjwzo();
			if (screen != null)
			{
				screen.SetCursorPosition(0, 0, fVisible: false);
			}
		}

		/// <summary>
		/// Places the console cursor at the buffer cursor. It is hidden and moved to 0,0 when
		/// invisible or past the last column. canvas.llmej is called afterwards.
		/// </summary>
		void ksoxn.sejmv()
		{
			if (screen != null)
			{
				int x = cursor.X;
				int y = cursor.Y;
				bool fVisible = cursorVisible;
				if (x >= columns)
				{
					fVisible = false;
				}
				if (!fVisible)
				{
					x = 0;
					y = 0;
				}
				screen.SetCursorPosition(x, y, fVisible);
			}
			canvas.llmej();
		}
	}
}
