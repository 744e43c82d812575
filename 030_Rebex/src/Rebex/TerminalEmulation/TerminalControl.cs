/*
 * Keeps the state of a terminal screen and paints it: a flat width×height cell array for the
 * active screen, a second array for the inactive buffer, a history list of scrolled-off lines
 * (newest first), plus cursor, tab stops, scroll region, text attributes and selection. Writers
 * such as PutText, CopyBlock and ClearScreen change the cells first and then repaint only the
 * cells they touched, through Invalidate or InvalidateLine, which call Paint on the canvas. They
 * also mirror the change to the optional IScreen display. Paint maps view rows to screen or
 * history rows through screenScrollingOffset and resolves each cell's colors from the palette, the
 * options, the cursor and the selection. Many members take the single lockable lock, and
 * ScrollChanged is raised after that lock block ends. Save exports the current or secondary
 * buffer, with or without history, as text, ANSI or HTML.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using Rebex.TerminalEmulation.Interop;

namespace Rebex.TerminalEmulation
{
	internal partial class Terminal : ITransfer, IScreenWriter
	{
		/// <summary>
		/// Selection mode value used when there is no selection.
		/// </summary>
		private const TextSelectionMode NoSelection = (TextSelectionMode)(-1);

		/// <summary>
		/// Selection mode value of a stream (line by line) selection.
		/// </summary>
		private const TextSelectionMode StreamSelection = TextSelectionMode.Standard;

		/// <summary>
		/// Text styles that prevent a space from being painted as a plain background fill.
		/// </summary>
		private const TextStyle SpecialSpaceStyles = TextStyle.Underline | TextStyle.Blink;

		/// <summary>
		/// Synchronization lock.
		/// </summary>
		private readonly object lockable = new object();

		/// <summary>
		/// Canvas the terminal content is painted to.
		/// </summary>
		private ICanvas canvas;

		/// <summary>
		/// True if the canvas does not paint anything.
		/// </summary>
		private bool canvasHeadless;

		/// <summary>
		/// Width of the terminal in pixels.
		/// </summary>
		private int screenWidth;

		/// <summary>
		/// Height of the terminal in pixels.
		/// </summary>
		private int screenHeight;

		/// <summary>
		/// This terminal seen through its screen interface.
		/// </summary>
		private readonly ITransfer screen;

		/// <summary>
		/// Display mirroring the terminal content.
		/// </summary>
		private IScreen display;

		/// <summary>
		/// Terminal event notification handler.
		/// </summary>
		private TerminalEvents events;

		/// <summary>
		/// Terminal options.
		/// </summary>
		private TerminalOptions options;

		/// <summary>
		/// Terminal width (columns).
		/// </summary>
		private int width;

		/// <summary>
		/// Terminal height (lines).
		/// </summary>
		private int height;

		/// <summary>
		/// First line of the scroll region.
		/// </summary>
		private int scrollTop;

		/// <summary>
		/// Line after the last line of the scroll region.
		/// </summary>
		private int scrollBottom;

		/// <summary>
		/// Number of history lines the view is scrolled back by.
		/// </summary>
		private int screenScrollingOffset;

		/// <summary>
		/// Actually displayed terminal content.
		/// </summary>
		private TerminalCell[] screenBuffer;

		/// <summary>
		/// Content of the screen buffer that is not active.
		/// </summary>
		private TerminalCell[] secondaryBuffer;

		/// <summary>
		/// Currently active screen buffer.
		/// </summary>
		private ScreenBufferType screenBufferType;

		/// <summary>
		/// Collection of lines scrolled from the screen, most recent first.
		/// </summary>
		private readonly List<TerminalCell[]> scrollbackBuffer;

		/// <summary>
		/// Maximum number of the lines in the scroll history.
		/// </summary>
		private int scrollbackBufferSize;

		/// <summary>
		/// Blank line used for cells past the end of a history line.
		/// </summary>
		private TerminalCell[] blankLine;

		/// <summary>
		/// Current cursor position.
		/// </summary>
		private Point cursorPosition;

		/// <summary>
		/// Cursor visible flag.
		/// </summary>
		private bool cursorVisible;

		/// <summary>
		/// Cursor suppressed flag.
		/// </summary>
		private bool cursorSuppressed;

		/// <summary>
		/// True while scrolling of the view is frozen.
		/// </summary>
		private bool scrollingFrozen;

		/// <summary>
		/// True once a double width character has been written.
		/// </summary>
		private bool wideCharsPresent;

		/// <summary>
		/// Mouse mode.
		/// </summary>
		private MouseMode mouseMode;

		/// <summary>
		/// Selection mode: none, stream or block.
		/// </summary>
		private TextSelectionMode textSelectionMode;

		/// <summary>
		/// Selection start position.
		/// </summary>
		private Point selectionStartPosition;

		/// <summary>
		/// Selection end position.
		/// </summary>
		private Point selectionEndPosition;

		/// <summary>
		/// True if the terminal has been disposed.
		/// </summary>
		private bool disposed;

		/// <summary>
		/// Sorted tab stop positions.
		/// </summary>
		private List<int> tabStops;

		/// <summary>
		/// ANSI Text rendition attributes: foreground color.
		/// </summary>
		private int textForegroundColor;

		/// <summary>
		/// ANSI Text rendition attributes: background color.
		/// </summary>
		private int textBackgroundColor;

		/// <summary>
		/// Cached screen background color, null when it has to be computed again.
		/// </summary>
		private Color? backgroundColor;

		/// <summary>
		/// Brush used to fill the screen background.
		/// </summary>
		private TerminalBrush backgroundBrush;

		/// <summary>
		/// Options revision the color cache was built for.
		/// </summary>
		private int optionsRevision;

		/// <summary>
		/// Palette revision the color cache was built for.
		/// </summary>
		private int paletteRevision;

		/// <summary>
		/// ANSI Text rendition attributes: underline.
		/// </summary>
		private ConsoleUnderline textUnderline;

		/// <summary>
		/// ANSI Text rendition attributes: weight.
		/// </summary>
		private TextWeight textWeight;

		/// <summary>
		/// ANSI Text rendition attributes: blink.
		/// </summary>
		private BlinkMode textBlink;

		/// <summary>
		/// ANSI Text rendition attributes: italic.
		/// </summary>
		private bool textItalic;

		/// <summary>
		/// Font used to paint the terminal.
		/// </summary>
		private TerminalFont font;

		/// <summary>
		/// Text cell width in pixels.
		/// </summary>
		private int paintCharWidth;

		/// <summary>
		/// Text cell height in pixels.
		/// </summary>
		private int paintCharHeight;

		/// <summary>
		/// Reusable rectangles for splitting areas.
		/// </summary>
		private Rectangle[] textLayoutRectCache;

		/// <summary>
		/// Screen color theme.
		/// </summary>
		private TerminalPalette textPalette;

		/// <summary>
		/// Brushes of the first 16 palette colors.
		/// </summary>
		private TerminalBrush[] paletteBrushes;

		/// <summary>
		/// Occurs before the terminal is resized.
		/// </summary>
		public event EventHandler Resizing;

		/// <summary>
		/// Occurs after the terminal is resized.
		/// </summary>
		public event EventHandler Resized;

		/// <summary>
		/// Disposes and clears the cached brushes for palette indexes 0 to 15, so that GetBrush
		/// creates them again from the current palette. Brushes for higher indexes are never stored
		/// in this array; Paint disposes those itself.
		/// </summary>
		private void ClearBrushCache()
		{
			for (int i = 0; i < paletteBrushes.Length; i++)
			{
				TerminalBrush brush = paletteBrushes[i];
				if (brush != null)
				{
					brush.Dispose();
					paletteBrushes[i] = null;
				}
			}
		}

		/// <summary>
		/// Frees all resources used by the terminal.
		/// </summary>
		public void Dispose()
		{
			// Taking the lock means Dispose cannot run in the middle of Paint. Paint checks
			// disposed under the same lock before it draws anything.
			lock (lockable)
			{
				if (backgroundBrush != null)
					backgroundBrush.Dispose();
				if (disposed)
					return;
				// The palette brushes were created by the canvas, so they are released before the
				// canvas itself is disposed.
				ClearBrushCache();
				canvas.Dispose();
				disposed = true;
			}
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Sets the <see cref="TerminalOptions"/> that specifies options affecting behavior of the terminal console.
		/// </summary>
		public void SetTerminalOptions(TerminalOptions terminalOptions)
		{
			lock (lockable)
			{
				// LoadPalette records options.Revision here. Paint therefore reloads colors only
				// when these options are later changed in place and their revision moves on.
				this.options = terminalOptions;

				// apply new options
				LoadPalette();
			}
		}

		/// <summary>
		/// Callers that lock on this object exclude every member that locks internally, because all
		/// of them use this same object. This lets several calls run as one step.
		/// </summary>
		public object SyncLock
		{
			get { return lockable; }
		}

		/// <summary>
		/// The setter changes only the flag and repaints nothing. SuppressCursor and ResumeCursor,
		/// by contrast, also erase or redraw the cursor cells.
		/// </summary>
		internal bool CursorSuppressed
		{
			get { return cursorSuppressed; }
			set { cursorSuppressed = value; }
		}

		/// <summary>
		/// Pixel size of one cell, taken from the font. It is 1 when no font is set, so pixel sizes
		/// then equal cell counts.
		/// </summary>
		public int CellWidth
		{
			get { return paintCharWidth; }
		}

		public int CellHeight
		{
			get { return paintCharHeight; }
		}

		/// <summary>
		/// Always columns times cell width. The constructor, SetFont and Resize recompute it.
		/// </summary>
		public int PixelWidth
		{
			get { return screenWidth; }
		}

		public int PixelHeight
		{
			get { return screenHeight; }
		}

		/// <summary>
		/// Gets or sets the display associated with the terminal.
		/// </summary>
		public IScreen CurrentScreen
		{
			get { return display; }
			set { display = value; }
		}

		public TerminalEvents TerminalEvents
		{
			get { return events; }
			set { events = value; }
		}

		ScreenBufferType IScreenWriter.ScreenBufferType
		{
			get { return screenBufferType; }
		}

		void ITransfer.SuppressCursor()
		{
			lock (lockable)
			{
				// Nothing needs erasing when the cursor is hidden, so the flag stays unset in that
				// case. ResumeCursor later finds nothing to restore.
				if (cursorSuppressed)
					return;

				if (!cursorVisible)
					return;

				// EraseCursor must run before the flag is set, because EraseCursor does nothing
				// while cursorSuppressed is already true.
				EraseCursor();
				cursorSuppressed = true;
			}
		}

		void ITransfer.ResumeCursor()
		{
			lock (lockable)
			{
				if (!cursorSuppressed)
					return;

				// The flag is cleared before DrawCursor, which does nothing while the cursor is
				// suppressed.
				cursorSuppressed = false;
				if (cursorVisible)
					DrawCursor();
			}
		}

		void ITransfer.FreezeScrolling()
		{
			lock (lockable)
			{
				// Freezing only starts while the view shows the bottom of the screen (offset 0).
				// While frozen, ScrollUpLine raises the offset instead of moving pixels, so the
				// lines on view stay still while new output scrolls underneath.
				if (scrollingFrozen || screenScrollingOffset != 0)
					return;

				scrollingFrozen = true;
			}
		}

		void ITransfer.UnfreezeScrolling()
		{
			lock (lockable)
			{
				if (!scrollingFrozen)
					return;

				scrollingFrozen = false;
				// Going back to offset 0 repaints the lines that scrolled by while frozen.
				// ScrollChanged is raised even when the offset was already 0.
				SetScrollOffset(0);
			}
			events.RaiseScrollChanged();
		}

		/// <summary>
		/// Sets no lock. It sizes the new canvas to the current pixel size and caches IsHeadless,
		/// which the painting and scrolling helpers check before drawing.
		/// </summary>
		public void SetCanvas(ICanvas canvas)
		{
			this.canvas = canvas;
			this.canvas.Resize(screenWidth, screenHeight);
			canvasHeadless = this.canvas.IsHeadless;
		}

		public Terminal(ICanvas canvas, IScreen display, TerminalEvents events, int columns, int rows, TerminalFont font)
		{
			PlatformInfo.Initialize();
			this.font = font;
			// Without a font the cells are 1×1 pixel. Painting to a canvas that is not headless
			// then throws InvalidOperationException in Paint.
			if (font != null)
			{
				paintCharWidth = font.CharWidth;
				paintCharHeight = font.CharHeight;
			}
			else
			{
				paintCharWidth = 1;
				paintCharHeight = 1;
			}
			this.canvas = canvas;
			this.screenWidth = columns * paintCharWidth;
			this.screenHeight = rows * paintCharHeight;
			canvas.Resize(this.screenWidth, this.screenHeight);
			canvasHeadless = canvas.IsHeadless;

			this.display = display;
			screen = this;
			this.events = events;
			cursorPosition = new Point(0, 0);
			// Holds one slot for each of the 16 base colors; GetBrush creates brushes for higher
			// palette indexes on each call.
			paletteBrushes = new TerminalBrush[16];
			textForegroundColor = 7;    // white
			textPalette = TerminalPalette.Ansi;
			// LoadPalette reads textPalette.Revision and clears paletteBrushes, so both must be
			// set first. The background index stays at its default of 0.
			LoadPalette();
			textSelectionMode = NoSelection;
			// Holds four slots for the bands above, below, left of and right of an overlap, as
			// used by AddSelectionDifference and ClearUncoveredArea.
			textLayoutRectCache = new Rectangle[4];

			tabStops = new List<int>();
			screenBuffer = new TerminalCell[0];
			secondaryBuffer = new TerminalCell[0];
			// At this point scrollbackBuffer is still null and scrollbackBufferSize is 0; both are
			// set on the following lines.
			InitializeScreen(columns, rows);
			scrollbackBuffer = new List<TerminalCell[]>();
			cursorVisible = true;
			scrollbackBufferSize = 256;
			// Blanks the whole screen with the current attributes, which are foreground 7 on
			// background 0.
			FillCells(0, 0, width, height);
			if (display != null)
			{
				display.Resize(columns, rows);
			}
		}

		/// <summary>
		/// Builds a row of blank cells with fixed colors (foreground 7, background 0), whatever the
		/// current text attributes are. FillCells, by contrast, uses the current colors.
		/// </summary>
		private static TerminalCell[] CreateEmptyTerminalCellLine(int length)
		{
			TerminalCell cell = new TerminalCell();
			cell.Character = ' ';
			cell.BackColor = 0;
			cell.ForeColor = 7;
			cell.Italic = false;
			cell.Underline = ConsoleUnderline.None;
			cell.Bold = false;
			cell.Blink = false;
			TerminalCell[] cells = new TerminalCell[length];
			for (int i = 0; i < length; i++)
				cells[i] = cell;
			return cells;
		}

		void IScreenWriter.RequestAction(ActionRequestEventArgs e)
		{
			events.RaiseActionRequest(e);
		}

		public TerminalFont Font
		{
			get { return font; }
		}

		/// <summary>
		/// Recomputes the pixel size from the current column and row counts and resizes the canvas.
		/// It repaints nothing by itself.
		/// </summary>
		public void SetFont(TerminalFont font)
		{
			lock (lockable)
			{
				this.font = font;
				if (font != null)
				{
					paintCharWidth = font.CharWidth;
					paintCharHeight = font.CharHeight;
				}
				else
				{
					paintCharWidth = 1;
					paintCharHeight = 1;
				}
				screenWidth = width * paintCharWidth;
				screenHeight = height * paintCharHeight;
				canvas.Resize(screenWidth, screenHeight);
			}
		}

		public void Resize(int columns, int rows)
		{
			// Copies the handlers before the lock. Resizing fires before any change; Resized fires
			// after the new size, the display resize and any ScrollChanged.
			EventHandler resizing = Resizing;
			EventHandler resized = Resized;
			if (resizing != null)
				resizing(this, EventArgs.Empty);

			bool historyChanged;
			lock (lockable)
			{
				// The selection is dropped because its positions refer to the old geometry.
				ClearSelection();
				historyChanged = InitializeScreen(columns, rows);
				screenWidth = columns * paintCharWidth;
				screenHeight = rows * paintCharHeight;
				canvas.Resize(screenWidth, screenHeight);
				if (display != null)
					display.Resize(columns, rows);
			}

			if (historyChanged)
				events.RaiseScrollChanged();

			if (resized != null)
				resized(this, EventArgs.Empty);
		}

		private void AddToHistory(TerminalCell[] line)
		{
			// The newest line goes to index 0, and the list is then cut back to
			// scrollbackBufferSize. Example: with size 256 and 256 stored lines, the insert makes
			// 257 and RemoveRange(256, 1) drops the oldest. With a size of 0 or less, nothing is
			// stored.
			if (scrollbackBufferSize > 0)
			{
				scrollbackBuffer.Insert(0, line);
				if (scrollbackBuffer.Count >= scrollbackBufferSize)
					scrollbackBuffer.RemoveRange(scrollbackBufferSize, scrollbackBuffer.Count - scrollbackBufferSize);
			}
		}

		private void AddRangeToHistory(IEnumerable<TerminalCell[]> lines)
		{
			// The lines keep their given order at the front of the history, so the caller must
			// pass them newest first. ClearScreen builds its list that way.
			if (scrollbackBufferSize > 0)
			{
				scrollbackBuffer.InsertRange(0, lines);
				if (scrollbackBuffer.Count >= scrollbackBufferSize)
					scrollbackBuffer.RemoveRange(scrollbackBufferSize, scrollbackBuffer.Count - scrollbackBufferSize);
			}
		}

		/// <summary>
		/// Compares against the current width, so it must run before width changes. Widening
		/// continues the stops every 8 columns past the last one: last stop 72 and new width 100
		/// adds 80, 88 and 96. Narrowing from 80 to 50 with stops 8…72 makes BinarySearch(50)
		/// return ~6 (stop 56), and stops 56, 64 and 72 are removed. A stop equal to the new width
		/// is found exactly and removed as well.
		/// </summary>
		private void AdjustTabStops(int newWidth)
		{
			if (newWidth > width)
			{
				int stop = tabStops.Count == 0 ? 8 : tabStops[tabStops.Count - 1] + 8;
				for (; stop < newWidth; stop += 8)
					tabStops.Add(stop);
				return;
			}

			if (newWidth < width && tabStops.Count > 0)
			{
				int index = tabStops.BinarySearch(newWidth);
				if (index < 0)
					index = ~index;

				if (index == 0)
				{
					tabStops.Clear();
					return;
				}

				for (int i = tabStops.Count - 1; i >= index; i--)
					tabStops.RemoveAt(i);
			}
		}

		/// <summary>
		/// Returns the first stop strictly right of the cursor, or width when there is none. With
		/// stops 8 and 16: cursor 10 gives ~1, then index 0, then 16; cursor 8 is found exactly at
		/// index 0, giving 16; cursor 3 gives index -1, giving 8.
		/// </summary>
		private int GetNextTabStopPosition()
		{
			if (cursorPosition.X >= width || tabStops.Count == 0)
				return width;

			int index = tabStops.BinarySearch(cursorPosition.X);
			if (index < 0)
				index = ~index - 1;

			if (index + 1 < tabStops.Count)
				return tabStops[index + 1];

			return width;
		}

		public TerminalPalette Palette
		{
			get { return textPalette; }
			set
			{
				// Null is rejected. Setting the same palette object again skips the reload, while
				// a different object clears the brush cache.
				if (value == null)
					throw new ArgumentNullException("value");

				lock (lockable)
				{
					if (textPalette == value)
						return;

					textPalette = value;
					LoadPalette();
				}
			}
		}

		private void LoadPalette()
		{
			// Records both revisions so that Paint can detect a palette or options object that was
			// changed in place. Clearing backgroundColor makes ScreenBackgroundColor compute its
			// value again.
			paletteRevision = textPalette.Revision;
			ClearBrushCache();
			paletteBrushes[0] = null;
			if (options != null)
				optionsRevision = options.Revision;
			backgroundColor = null;
		}

		int IScreenWriter.ForegroundColor
		{
			get { return textForegroundColor; }
			set { textForegroundColor = value; }
		}

		int IScreenWriter.BackgroundColor
		{
			get { return textBackgroundColor; }
			set
			{
				// ScreenBackgroundColor is derived from this index, so its cached value is cleared
				// whenever the index changes.
				lock (lockable)
				{
					if (textBackgroundColor == value)
						return;

					textBackgroundColor = value;
					backgroundColor = null;
				}
			}
		}

		internal Color ScreenBackgroundColor
		{
			get
			{
				// Computed lazily and cached until LoadPalette, the BackgroundColor setter or a
				// Redraw clears it. With ColorScheme 0 it is the palette color of the current
				// background index, or of the foreground index under ReverseVideo. Otherwise
				// ApplyColorScheme may remap both indexes first. FillRenderingArea paints cleared
				// areas in this color.
				if (!backgroundColor.HasValue)
				{
					bool reverse = options != null && options.ReverseVideo;
					if (options == null || options.ColorScheme == 0)
					{
						backgroundColor = textPalette.GetColor(reverse ? textForegroundColor : textBackgroundColor);
					}
					else
					{
						TextStyle style;
						int foreColor = textForegroundColor;
						int backColor = textBackgroundColor;
						options.ApplyColorScheme(textPalette, textItalic, textUnderline, textWeight == TextWeight.Bold, textBlink != BlinkMode.None, ref foreColor, ref backColor, out style);
						backgroundColor = textPalette.GetColor(reverse ? foreColor : backColor);
					}
				}
				return backgroundColor.Value;
			}
		}

		ConsoleUnderline IScreenWriter.Underline
		{
			get { return textUnderline; }
			set { textUnderline = value; }
		}

		TextWeight IScreenWriter.Weight
		{
			get { return textWeight; }
			set { textWeight = value; }
		}

		BlinkMode IScreenWriter.Blink
		{
			get { return textBlink; }
			set { textBlink = value; }
		}

		bool IScreenWriter.Italic
		{
			get { return textItalic; }
			set { textItalic = value; }
		}

		public bool IsMouseModeEnabled
		{
			get { return mouseMode != MouseMode.None; }
		}

		public MouseMode MouseMode
		{
			get { return mouseMode; }
		}

		MouseMode IScreenWriter.MouseMode
		{
			get { return mouseMode; }
			set { mouseMode = value; }
		}

		int IScreenWriter.ScrollRegionTop
		{
			get { return scrollTop; }
		}

		int IScreenWriter.ScrollRegionBottom
		{
			// The region is stored half-open, so one is subtracted to report the last line
			// inclusively.
			get { return scrollBottom - 1; }
		}

		void IScreenWriter.SetScrollRegion(int top, int bottom)
		{
			lock (lockable)
			{
				// Takes inclusive line numbers and stores them as [scrollTop, scrollBottom).
				// Example on 24 lines: top 2 and bottom 10 store 2 and 11. A negative top becomes
				// 0 and bottom -1 becomes the full height. Any other bottom at or above top, or at
				// or past height, throws.
				if (bottom <= top && bottom != -1)
					throw new TerminalException(TerminalExceptionStatus.ProcessingError, "Invalid scroll area.");

				if (bottom >= height)
					throw new TerminalException(TerminalExceptionStatus.ProcessingError, "Invalid scroll area.");

				scrollTop = top < 0 ? 0 : top;
				scrollBottom = bottom < 0 ? height : bottom + 1;
			}
		}

		public int ScrollOffset
		{
			get { return screenScrollingOffset; }
		}

		public int HistoryLineCount
		{
			get
			{
				lock (lockable)
				{
					// In the alternate buffer the history also holds height main-screen lines on
					// top of the size limit, so the count reported here is capped at the size.
					return Math.Min(scrollbackBuffer.Count, scrollbackBufferSize);
				}
			}
		}

		public int HistorySize
		{
			get { return scrollbackBufferSize; }
			set { SetHistorySize(value, true); }
		}

		public bool SetHistorySize(int size, bool notify)
		{
			bool changed = false;
			lock (lockable)
			{
				// Scrolls the view back to the bottom first. Shrinking drops the oldest lines
				// beyond the new size. In the alternate buffer, height extra lines are kept,
				// because the first height entries are the main-screen lines that
				// SwitchScreenBuffer takes back. Returns whether the offset or the history
				// changed, and raises ScrollChanged only when notify is true.
				changed = SetScrollOffset(0);
				if (scrollbackBufferSize != size)
				{
					scrollbackBufferSize = size;
					int limit = size;
					if (screenBufferType == ScreenBufferType.Alternate)
						limit += height;

					if (scrollbackBuffer.Count > limit)
					{
						ClearSelection();
						scrollbackBuffer.RemoveRange(limit, scrollbackBuffer.Count - limit);
						changed = true;
					}
				}
			}

			if (notify && changed)
				events.RaiseScrollChanged();

			return changed;
		}

		private void AddSelectionRectangles(Point start, Point end, List<Rectangle> rectangles)
		{
			// Turns a selection between two logical points into one-row rectangles in view rows
			// (plus screenScrollingOffset). In stream mode the first row starts at start.X, the
			// last row ends at end.X inclusive, and middle rows span the full width. Example with
			// width 80 and offset 0: (5,2) to (3,4) gives (5,2,75,1), (0,3,80,1) and (0,4,4,1). A
			// reversed pair adds nothing.
			if (start.Y > end.Y || (start.Y == end.Y && start.X > end.X))
				return;

			for (int y = start.Y; y <= end.Y; y++)
			{
				int left = (y == start.Y || textSelectionMode == TextSelectionMode.Block) ? start.X : 0;
				int right = (y == end.Y || textSelectionMode == TextSelectionMode.Block) ? end.X + 1 : width;
				rectangles.Add(new Rectangle(left, y + screenScrollingOffset, right - left, 1));
			}
		}

		private void AddSelectionDifference(Rectangle area, Rectangle overlap, List<Rectangle> rectangles)
		{
			// Adds the parts of a block area that lie outside the overlap with the other block.
			// The band above the overlap reaches scrollbackBufferSize lines up into history so it
			// can cover selections in history rows. Each band is clipped to the area and turned
			// back into start and end points for AddSelectionRectangles.
			if (overlap.Width == 0 || overlap.Height == 0)
			{
				AddSelectionRectangles(area.Location, GeometryHelper.GetEndPoint(area.Location, area.Size), rectangles);
				return;
			}

			textLayoutRectCache[0] = new Rectangle(0, -scrollbackBufferSize, width, overlap.Top + scrollbackBufferSize);
			textLayoutRectCache[1] = new Rectangle(0, overlap.Bottom, width, height - overlap.Bottom);
			textLayoutRectCache[2] = new Rectangle(0, overlap.Top, overlap.Left, overlap.Height);
			textLayoutRectCache[3] = new Rectangle(overlap.Right, overlap.Top, width - overlap.Right, overlap.Height + scrollbackBufferSize);
			for (int i = 0; i < 4; i++)
			{
				Rectangle part = Rectangle.Intersect(textLayoutRectCache[i], area);
				if (part.Width != 0 && part.Height != 0)
					AddSelectionRectangles(part.Location, GeometryHelper.GetEndPoint(part.Location, part.Size), rectangles);
			}
		}

		private void ShiftSelection(int lines)
		{
			// Moves the selection up by lines as content scrolls. Points are clamped to the oldest
			// history row, or to row 0 in the alternate buffer for points that were on screen,
			// because ScrollUpLine stores alternate-buffer lines nowhere. A clamped stream point
			// moves to column 0. If start no longer comes before end, the selection is dropped
			// without a repaint.
			if (textSelectionMode == NoSelection)
				return;

			int minStartY = -scrollbackBuffer.Count;
			int minEndY = minStartY;
			if (screenBufferType != ScreenBufferType.Main)
			{
				if (selectionStartPosition.Y >= 0)
					minStartY = 0;
				if (selectionEndPosition.Y >= 0)
					minEndY = 0;
			}

			selectionStartPosition.Y -= lines;
			selectionEndPosition.Y -= lines;

			if (selectionStartPosition.Y < minStartY)
			{
				selectionStartPosition.Y = minStartY;
				if (textSelectionMode == StreamSelection)
					selectionStartPosition.X = 0;
			}

			if (selectionEndPosition.Y < minEndY)
			{
				selectionEndPosition.Y = minEndY;
				if (textSelectionMode == StreamSelection)
					selectionEndPosition.X = 0;
			}

			if (selectionStartPosition.Y > selectionEndPosition.Y || (selectionStartPosition.Y == selectionEndPosition.Y && selectionStartPosition.X >= selectionEndPosition.X))
				textSelectionMode = NoSelection;
		}

		private void ClearSelection()
		{
			if (textSelectionMode == NoSelection)
				return;

			// The mode is cleared before the repaint so that Paint draws the old selected cells
			// unselected.
			textSelectionMode = NoSelection;
			List<Rectangle> rectangles = new List<Rectangle>();
			AddSelectionRectangles(selectionStartPosition, selectionEndPosition, rectangles);
			Invalidate(rectangles);
		}

		public TextSelectionMode SelectionMode
		{
			get { return textSelectionMode; }
		}

		/// <summary>
		/// Returns 0 for blanks, 1 for punctuation and 2 for characters that belong to a word.
		/// </summary>
		private static int GetCharacterClass(TerminalCell[] line, int index)
		{
			// A past-the-end index counts as blank, since history lines can be shorter than width.
			// Complex glyphs, characters 128 and above, letters, digits and '-', '.', '/', '_'
			// count as word characters, so a path such as a/b.c selects as one word.
			if (index >= line.Length)
				return 0;

			TerminalCell cell = line[index];
			if (cell.Glyph.IsComplex)
				return 2;

			char ch = cell.Character;
			if (ch <= ' ' || ch == 127)
				return 0;
			if (ch >= 128)
				return 2;
			if (char.IsLetterOrDigit(ch))
				return 2;

			switch (ch)
			{
				case '-':
				case '.':
				case '/':
				case '_':
					return 2;
			}
			return 1;
		}

		public Point ExpandSelectionPoint(Point point, SelectionUnit unit, bool towardsStart)
		{
			lock (lockable)
			{
				// Character unit returns the point unchanged. Line unit snaps to column 0 or
				// width-1. Word unit walks from the point while GetCharacterClass matches the
				// class under the point, and follows LineWrap flags to join a word split across
				// rows.
				switch (unit)
				{
					case SelectionUnit.Character:
						return point;

					case SelectionUnit.Line:
						return new Point(towardsStart ? 0 : width - 1, point.Y);
				}

				// Points outside the screen and history are returned unchanged. Row -1 is the
				// newest history line, scrollbackBuffer[0].
				if (point.Y < -scrollbackBuffer.Count || point.Y >= height || point.X < 0 || point.X >= width)
					return point;

				TerminalCell[] line;
				int lineOffset;
				if (point.Y < 0)
				{
					line = scrollbackBuffer[-point.Y - 1];
					lineOffset = 0;
				}
				else
				{
					line = screenBuffer;
					lineOffset = point.Y * width;
				}

				int charClass = GetCharacterClass(line, lineOffset + point.X);
				Point result = point;
				if (towardsStart)
				{
					for (int x = point.X; x >= 0; x--)
					{
						if (GetCharacterClass(line, lineOffset + x) != charClass)
							break;

						result.X = x;
						if (x == 0)
						{
							// From row 0 or from a history row, the row above is
							// scrollbackBuffer[-result.Y]: for row 0 that is index 0, and for row
							// -1 it is index 1. The walk continues only if that line is full
							// width, ends with LineWrap and ends in the same class.
							if (result.Y <= 0 && -result.Y < scrollbackBuffer.Count)
							{
								line = scrollbackBuffer[-result.Y];
								int last = line.Length - 1;
								if (line.Length < width || !line[last].LineWrap || GetCharacterClass(line, last) != charClass)
									break;

								x = width - 1;
								result.Y--;
								result.X = x;
							}
							else if (result.Y > 0 && line[lineOffset - 1].LineWrap && GetCharacterClass(line, lineOffset - 1) == charClass)
							{
								x = width - 1;
								lineOffset -= width;
								result.Y--;
								result.X = x;
							}
						}
					}
					return result;
				}

				for (int x = point.X; x < width; x++)
				{
					if (GetCharacterClass(line, lineOffset + x) != charClass)
						break;

					result.X = x;
					if (x == width - 1)
					{
						// In a history row, the next row down is screen row 0 when Y is -1, and
						// otherwise history index -Y-2. Example: from Y -3 (index 2) the next row
						// is index 1.
						if (result.Y < 0)
						{
							if (line.Length < width || !line[line.Length - 1].LineWrap)
								break;

							line = result.Y == -1 ? screenBuffer : scrollbackBuffer[-result.Y - 2];
							if (GetCharacterClass(line, 0) != charClass)
								break;

							x = 0;
							result.Y++;
							result.X = x;
						}
						else if (result.Y < height - 1 && line[lineOffset + x].LineWrap && GetCharacterClass(line, lineOffset + x + 1) == charClass)
						{
							lineOffset += width;
							x = 0;
							result.Y++;
							result.X = x;
						}
					}
				}
				return result;
			}
		}

		public void Select(Point start, Point end, TextSelectionMode mode, SelectionUnit unit)
		{
			lock (lockable)
			{
				// Stream selections are put in reading order. Block selections are swapped only by
				// X here, and later get their corners rebuilt from the minimum and maximum of the
				// two points.
				bool swap = false;
				if (mode == TextSelectionMode.Block)
				{
					if (start.X > end.X)
						swap = true;
				}
				else if (start.Y > end.Y || (start.Y == end.Y && start.X > end.X))
				{
					swap = true;
				}

				if (swap)
				{
					Point temp = start;
					start = end;
					end = temp;
				}

				// Clamps columns to [0, width] and rows to [-HistoryLineCount, height]. Example
				// with width 80: (95,-500) becomes (80,-HistoryLineCount).
				start = new Point(Math.Max(Math.Min(start.X, width), 0), Math.Max(Math.Min(start.Y, height), -HistoryLineCount));
				end = new Point(Math.Max(Math.Min(end.X, width), 0), Math.Max(Math.Min(end.Y, height), -HistoryLineCount));

				if (unit != SelectionUnit.Character)
				{
					start = ExpandSelectionPoint(start, unit, true);
					end = ExpandSelectionPoint(end, unit, false);
				}
				else if (mode == StreamSelection && start == end)
				{
					// A character stream selection of zero length becomes no selection.
					mode = NoSelection;
				}

				if (mode == TextSelectionMode.Block)
				{
					Point topLeft = new Point(Math.Min(end.X, start.X), Math.Min(end.Y, start.Y));
					Point bottomRight = new Point(Math.Max(end.X, start.X), Math.Max(end.Y, start.Y));
					start = topLeft;
					end = bottomRight;
				}

				// Nothing changed, so no repaint is needed.
				if (start == selectionStartPosition && end == selectionEndPosition && mode == textSelectionMode)
					return;

				List<Rectangle> rectangles = new List<Rectangle>();
				// When the mode changes, both the old and the new selection are repainted in full.
				if (textSelectionMode != mode)
				{
					if (mode != NoSelection)
						AddSelectionRectangles(start, end, rectangles);
					if (textSelectionMode != NoSelection)
						AddSelectionRectangles(selectionStartPosition, selectionEndPosition, rectangles);
				}
				else if (textSelectionMode == StreamSelection)
				{
					// If the old and new stream ranges do not overlap, both are repainted.
					// Otherwise only the stretches between the old and new starts and between the
					// old and new ends are repainted. Example: (0,1)-(10,1) growing to
					// (0,1)-(15,1) repaints only columns 10 to 15 of row 1.
					if (start.Y > selectionEndPosition.Y || (start.Y == selectionEndPosition.Y && start.X >= selectionEndPosition.X)
						|| end.Y < selectionStartPosition.Y || (end.Y == selectionStartPosition.Y && end.X <= selectionStartPosition.X))
					{
						AddSelectionRectangles(selectionStartPosition, selectionEndPosition, rectangles);
						AddSelectionRectangles(start, end, rectangles);
					}
					else
					{
						if (start.Y < selectionStartPosition.Y || (start.Y == selectionStartPosition.Y && start.X < selectionStartPosition.X))
							AddSelectionRectangles(start, selectionStartPosition, rectangles);
						if (end.Y > selectionEndPosition.Y || (end.Y == selectionEndPosition.Y && end.X > selectionEndPosition.X))
							AddSelectionRectangles(selectionEndPosition, end, rectangles);
						if (end.Y < selectionEndPosition.Y || (end.Y == selectionEndPosition.Y && end.X < selectionEndPosition.X))
							AddSelectionRectangles(end, selectionEndPosition, rectangles);
						if (start.Y > selectionStartPosition.Y || (start.Y == selectionStartPosition.Y && start.X > selectionStartPosition.X))
							AddSelectionRectangles(selectionStartPosition, start, rectangles);
					}
				}
				else if (textSelectionMode == TextSelectionMode.Block)
				{
					// The block areas are built with Width = end.X - start.X. The difference
					// between them repaints cells that were selected and are not any more, and
					// cells newly selected.
					Rectangle oldArea = new Rectangle(selectionStartPosition.X, selectionStartPosition.Y, selectionEndPosition.X - selectionStartPosition.X, selectionEndPosition.Y - selectionStartPosition.Y);
					Rectangle newArea = new Rectangle(start.X, start.Y, end.X - start.X, end.Y - start.Y);
					Rectangle overlap = Rectangle.Intersect(oldArea, newArea);
					AddSelectionDifference(oldArea, overlap, rectangles);
					AddSelectionDifference(newArea, overlap, rectangles);
				}

				// The new state is stored before Invalidate so that Paint draws the new selection.
				textSelectionMode = mode;
				selectionStartPosition = start;
				selectionEndPosition = end;
				Invalidate(rectangles);
			}
		}

		public bool ScrollTo(int offset, bool notify)
		{
			bool changed;
			lock (lockable)
			{
				// The offset counts history lines the view is scrolled back by. SetScrollOffset
				// clamps it, and the event is raised after the lock is released.
				changed = SetScrollOffset(offset);
			}

			if (notify && changed)
				events.RaiseScrollChanged();

			return changed;
		}

		private bool SetScrollOffset(int offset)
		{
			lock (lockable)
			{
				// Clamps to 0 through the history count and reuses canvas pixels where it can.
				// Example with height 24, going from offset 5 to 2: delta is 3, so rows 3 to 23
				// are copied to 0 to 20 and rows 21 to 23 are repainted. A negative delta copies
				// downward and repaints the top, and a move of height rows or more repaints
				// everything.
				offset = Math.Min(Math.Max(offset, 0), scrollbackBuffer.Count);
				if (screenScrollingOffset == offset)
					return false;

				int delta = screenScrollingOffset - offset;
				screenScrollingOffset = offset;
				if (Math.Abs(delta) >= height)
				{
					Invalidate(0, 0, width, height);
				}
				else if (delta > 0)
				{
					CopyRenderingArea(0, delta, width, height - delta, 0, 0);
					Invalidate(0, height - delta, width, delta);
				}
				else
				{
					CopyRenderingArea(0, 0, width, height + delta, 0, -delta);
					Invalidate(0, 0, width, -delta);
				}
				return true;
			}
		}

		private void CopyRenderingArea(int x, int y, int columns, int rows, int toX, int toY)
		{
			if (canvasHeadless)
				return;
			if (disposed)
				return;

			// Converts cell units to pixels. Each rectangle that canvas.ScrollArea yields is
			// rounded outward to whole cells and repainted. Example with 8-pixel cells: pixels 12
			// to 29 give left 1 and 3 columns (cells 1 to 3).
			x *= paintCharWidth;
			y *= paintCharHeight;
			columns *= paintCharWidth;
			rows *= paintCharHeight;
			toX *= paintCharWidth;
			toY *= paintCharHeight;
			foreach (Rectangle area in canvas.ScrollArea(x, y, columns, rows, toX, toY))
			{
				int left = area.Left / paintCharWidth;
				int top = area.Top / paintCharHeight;
				int areaColumns = (area.Right - 1) / paintCharWidth + 1 - left;
				int areaRows = (area.Bottom - 1) / paintCharHeight + 1 - top;
				Paint(canvas, font, left, top, areaColumns, areaRows);
			}
		}

		private void FillRenderingArea(int x, int y, int columns, int rows)
		{
			if (canvasHeadless)
				return;
			if (disposed)
				return;

			// The background brush is kept and recreated only when ScreenBackgroundColor changes.
			// Here y is a view row.
			Color color = ScreenBackgroundColor;
			if (backgroundBrush == null)
			{
				backgroundBrush = canvas.CreateBrush(color);
			}
			else if (backgroundBrush.Color != color)
			{
				backgroundBrush.Dispose();
				backgroundBrush = canvas.CreateBrush(color);
			}

			x *= paintCharWidth;
			y *= paintCharHeight;
			columns *= paintCharWidth;
			rows *= paintCharHeight;
			canvas.FillRectangle(backgroundBrush, x, y, columns, rows);
		}

		private void CopyScreenCells(int x, int y, int columns, int rows, int toX, int toY)
		{
			// Copies through a temporary block so that overlapping source and target, such as
			// moving rows 1 to 23 up to 0 to 22, do not overwrite cells before they are read.
			TerminalCell[] block = new TerminalCell[columns * rows];
			for (int row = 0; row < rows; row++)
				Array.Copy(screenBuffer, (row + y) * width + x, block, row * columns, columns);

			for (int row = 0; row < rows; row++)
				Array.Copy(block, row * columns, screenBuffer, (row + toY) * width + toX, columns);
		}

		private void FillCells(int x, int y, int columns, int rows)
		{
			// Blanks cells with the current foreground and background but no italic, underline,
			// bold or blink. Only the cell array changes; the caller repaints.
			TerminalCell cell = new TerminalCell();
			cell.Character = ' ';
			cell.BackColor = textBackgroundColor;
			cell.ForeColor = textForegroundColor;
			cell.Italic = false;
			cell.Underline = ConsoleUnderline.None;
			cell.Bold = false;
			cell.Blink = false;

			int offset = y * width + x;
			for (int row = 0; row < rows; row++)
			{
				for (int column = 0; column < columns; column++)
					screenBuffer[offset + column] = cell;
				offset += width;
			}
		}

		private bool ValidateArea(int x, int y, int columns, int rows)
		{
			// The whole rectangle must lie on screen and be at least one cell in size; it is
			// rejected, not clipped. Example with width 80: x 75 with 10 columns returns false.
			if (x < 0 || y < 0 || columns <= 0 || rows <= 0)
				return false;
			if (x + columns > width)
				return false;
			if (y + rows > height)
				return false;
			return true;
		}

		void IScreenWriter.FillBlock(int x, int y, int columns, int rows)
		{
			// The display is updated before, and outside, the lock that ClearCells takes.
			if (display != null)
			{
				display.SetColor(textForegroundColor, textBackgroundColor);
				display.Clear(x, y, columns, rows);
			}
			ClearCells(x, y, columns, rows);
		}

		private void ClearCells(int x, int y, int columns, int rows)
		{
			lock (lockable)
			{
				if (!ValidateArea(x, y, columns, rows))
					return;

				// Fills the canvas with the screen background directly instead of going through
				// Paint. y + screenScrollingOffset turns the screen row into a view row, and
				// DrawCursor restores the cursor if it lay in the area.
				ClearSelection();
				FillCells(x, y, columns, rows);
				FillRenderingArea(x, y + screenScrollingOffset, columns, rows);
				DrawCursor();
			}
		}

		private void ClearUncoveredArea(Rectangle area, Rectangle overlap, List<Rectangle> clearedAreas)
		{
			// Clears the part of the source area that the target does not cover. The bands are
			// full-width strips above and below the overlap and strips left and right of it on the
			// overlap rows. Example: copying rows 1 to 23 up to 0 to 22 overlaps rows 1 to 22, so
			// only row 23 is cleared. Cleared parts are recorded so that the display can clear
			// them too.
			if (overlap.Width == 0 || overlap.Height == 0)
			{
				if (clearedAreas != null)
					clearedAreas.Add(area);
				ClearCells(area.X, area.Y, area.Width, area.Height);
				return;
			}

			textLayoutRectCache[0] = new Rectangle(0, 0, width, overlap.Top);
			textLayoutRectCache[1] = new Rectangle(0, overlap.Bottom, width, height - overlap.Bottom);
			textLayoutRectCache[2] = new Rectangle(0, overlap.Top, overlap.Left, overlap.Height);
			textLayoutRectCache[3] = new Rectangle(overlap.Right, overlap.Top, width - overlap.Right, overlap.Height);
			for (int i = 0; i < 4; i++)
			{
				Rectangle part = Rectangle.Intersect(textLayoutRectCache[i], area);
				if (part.Width == 0 || part.Height == 0)
					continue;
				if (clearedAreas != null)
					clearedAreas.Add(part);
				ClearCells(part.X, part.Y, part.Width, part.Height);
			}
		}

		void IScreenWriter.CopyBlock(int fromX, int fromY, int columns, int rows, int toX, int toY)
		{
			List<Rectangle> clearedAreas;

			// The list of cleared areas is needed only for mirroring to the display.
			if (display != null)
			{
				clearedAreas = new List<Rectangle>();
			}
			else
			{
				clearedAreas = null;
			}

			lock (lockable)
			{
				// validate
				if (!ValidateArea(fromX, fromY, columns, rows))
					return;
				if (!ValidateArea(toX, toY, columns, rows))
					return;

				ClearSelection();

				Rectangle from = new Rectangle(fromX, fromY, columns, rows);
				Rectangle to = new Rectangle(toX, toY, columns, rows);
				Rectangle inter = Rectangle.Intersect(from, to);

				// The order matters: the cursor is erased, then the cells are moved, the canvas
				// pixels are moved, the uncovered source is cleared, and the cursor is drawn
				// again.
				EraseCursor();
				CopyScreenCells(fromX, fromY, columns, rows, toX, toY);
				if (screenScrollingOffset > 0)
				{
					// While scrolled back, screen rows are shown offset rows lower, so part of the
					// block can fall below the view. Example with height 24 and offset 4: 20 rows
					// are visible, and copying rows 1 to 23 up gives hiddenRows = min(24 - 20, 23)
					// = 4. Then 19 rows move as pixels and the rest are repainted from cells. With
					// no visible rows nothing is painted.
					int visibleRows = height - screenScrollingOffset;
					if (visibleRows > 0)
					{
						int hiddenRows = Math.Min(Math.Max(0, Math.Max(from.Bottom, to.Bottom) - visibleRows), rows);
						if (hiddenRows < rows)
						{
							CopyRenderingArea(fromX, fromY + screenScrollingOffset, columns, rows - hiddenRows, toX, toY + screenScrollingOffset);
						}

						if (hiddenRows > 0)
						{
							Invalidate(toX, toY + screenScrollingOffset + rows - hiddenRows, columns, hiddenRows);
						}
					}
				}
				else
				{
					CopyRenderingArea(fromX, fromY + screenScrollingOffset, columns, rows, toX, toY + screenScrollingOffset);
				}

				ClearUncoveredArea(from, inter, clearedAreas);
				DrawCursor();
			}

			if (display != null)
			{
				// The display copies the block and clears the same areas after the lock has been
				// released.
				display.SetColor(textForegroundColor, textBackgroundColor);
				display.Copy(fromX, fromY, toX, toY, columns, rows);
				foreach (Rectangle area in clearedAreas)
				{
					display.Clear(area.X, area.Y, area.Width, area.Height);
				}
			}
		}

		void IScreenWriter.ApplyFeature(ScreenFeature feature)
		{
			lock (lockable)
			{
				switch (feature)
				{
					case ScreenFeature.Redraw:
						// Clears the cached background color so that a palette or attribute change
						// shows when the screen is repainted.
						backgroundColor = null;
						Invalidate(0, 0, width, height);
						break;

					case ScreenFeature.AlignmentTest:
						RunAlignmentTest(feature);
						break;

					case ScreenFeature.SetTabStop:
						// Inserts at the sorted position and ignores a stop that already exists.
						// GetNextTabStopPosition and AdjustTabStops rely on the list staying
						// sorted.
						if (tabStops.Count == 0)
						{
							tabStops.Add(cursorPosition.X);
						}
						else
						{
							int index = tabStops.BinarySearch(cursorPosition.X);
							if (index < 0)
								tabStops.Insert(~index, cursorPosition.X);
						}
						break;

					case ScreenFeature.ClearTabStop:
						if (tabStops.Count > 0)
						{
							// Removes a stop only if one sits exactly at the cursor column.
							int index = tabStops.BinarySearch(cursorPosition.X);
							if (index >= 0)
								tabStops.RemoveAt(index);
						}
						break;

					case ScreenFeature.ClearAllTabStops:
						tabStops.Clear();
						break;

					default:
						throw ExceptionHelper.CreateArgumentOutOfRange("feature", feature, "Argument is out of range of valid values.");
				}
			}
		}

		private void RunAlignmentTest(ScreenFeature feature)
		{
			lock (lockable)
			{
				ClearSelection();
				if (feature != ScreenFeature.AlignmentTest)
					throw ExceptionHelper.CreateArgumentOutOfRange("feature", feature, "Argument is out of range of valid values.");

				// Fills every cell with 'E' in foreground 7, with all other fields at their
				// defaults, then repaints the canvas and the display.
				TerminalCell cell = new TerminalCell();
				cell.Character = 'E';
				cell.ForeColor = 7;
				for (int i = 0; i < screenBuffer.Length; i++)
					screenBuffer[i] = cell;

				Invalidate(0, 0, width, height);
				WriteToDisplay(0, 0, width, height);
			}
		}

		TerminalCell[] ITransfer.GetHistoryLine(int line)
		{
			// Index 0 is the newest history line; an index out of range returns null. No lock is
			// taken.
			if (line < 0 || line >= scrollbackBuffer.Count)
			{
				return null;
			}

			return scrollbackBuffer[line];
		}

		void ITransfer.SetHistoryLine(int line, TerminalCell[] cells)
		{
			if (line < 0 || line >= scrollbackBuffer.Count)
			{
				return;
			}
			scrollbackBuffer[line] = cells;
		}

		TerminalCellArraySegment ITransfer.GetViewportSnapshot(int row, int offset, int count)
		{
			lock (lockable)
			{
				// The count is cut to the cells left in the row. Example with width 80: offset 70
				// and count 20 give 10 cells.
				int lineStart = row * width + offset;
				int pointCount = Math.Min(count, width - offset);
				return new TerminalCellArraySegment(screenBuffer, lineStart, pointCount);
			}
		}

		private bool ScrollUpLine()
		{
			// With a partial scroll region, rows scrollTop+1 through scrollBottom-1 move up one
			// through CopyBlock, which also clears the freed last row. No line goes to history.
			// Example: region 2 to 10 copies rows 3 to 10 to rows 2 to 9.
			if (scrollTop != 0 || scrollBottom != height)
			{
				screen.CopyBlock(0, scrollTop + 1, width, scrollBottom - scrollTop - 1, 0, scrollTop);
				return false;
			}

			bool historyChanged = false;
			if (screenBufferType == ScreenBufferType.Main)
			{
				int count = scrollbackBuffer.Count;
				AddToHistory(GetScreenLine(0));
				// Compares counts to see whether the history grew. When the history is full, the
				// insert and trim keep the count the same, and a size of 0 adds nothing.
				if (count != scrollbackBuffer.Count)
					historyChanged = true;
			}

			CopyScreenCells(0, 1, width, height - 1, 0, 0);
			FillCells(0, height - 1, width, 1);
			if (display != null)
			{
				display.SetColor(textForegroundColor, textBackgroundColor);
				display.Scroll(1);
			}

			// While frozen, the offset grows by one so the view keeps showing the same lines and
			// no pixels move. historyChanged is cleared because UnfreezeScrolling reports the
			// change later.
			if (scrollingFrozen)
			{
				screenScrollingOffset++;
				ShiftSelection(1);
				historyChanged = false;
			}
			else if (screenScrollingOffset == 0)
			{
				// At the bottom of the view, the canvas pixels move up one row and the new last
				// row is filled with the background.
				ShiftSelection(1);
				CopyRenderingArea(0, 1, width, height - 1, 0, 0);
				FillRenderingArea(0, height - 1, width, 1);
				DrawCursor();
			}
			else
			{
				if (screenBufferType == ScreenBufferType.Main)
				{
					// Scrolled back in the main buffer, the offset grows to keep the viewed lines
					// still, up to the history size. At that limit the canvas content is shifted
					// instead.
					if (screenScrollingOffset < scrollbackBufferSize)
					{
						screenScrollingOffset++;
						historyChanged = true;
					}
					else
					{
						CopyRenderingArea(0, 1, width, height - 1, 0, 0);
					}
				}
				ShiftSelection(1);
			}
			return historyChanged;
		}

		void IScreenWriter.ClearScreen(ClearScreenMode mode)
		{
			bool changed = false;
			lock (lockable)
			{
				int count = scrollbackBuffer.Count;
				// Rows are inserted at index 0, so the last row comes first (newest first).
				// Leading entries for which GetScreenLine returns an empty array, which are the
				// bottom rows, are dropped before the rest go to history.
				if (mode == ClearScreenMode.SaveToHistory)
				{
					List<TerminalCell[]> lines = new List<TerminalCell[]>();
					for (int row = 0; row < height; row++)
						lines.Insert(0, GetScreenLine(row));

					int emptyLines = 0;
					while (emptyLines < lines.Count && lines[emptyLines].Length == 0)
						emptyLines++;

					lines.RemoveRange(0, emptyLines);
					AddRangeToHistory(lines);
				}

				// Goes through the IScreenWriter interface so that the display is cleared and
				// mirrored as well.
				screen.FillBlock(0, 0, width, height);
				if (mode == ClearScreenMode.ClearHistory)
				{
					ClearSelection();
					// On the alternate screen the first height lines are the main screen's, which leaving takes back.
					int keep = screenBufferType == ScreenBufferType.Alternate ? Math.Min(height, scrollbackBuffer.Count) : 0;
					scrollbackBuffer.RemoveRange(keep, scrollbackBuffer.Count - keep);
					changed = SetScrollOffset(0);
				}

				// ScrollChanged is reported when the offset reset or the line count changed,
				// except while scrolling is frozen.
				changed |= count != scrollbackBuffer.Count;
			}

			if (changed && !scrollingFrozen)
				events.RaiseScrollChanged();
		}

		void IScreenWriter.SwitchScreenBuffer(ScreenBufferType type, bool clear)
		{
			bool changed = false;
			lock (lockable)
			{
				// Returns early for the active type or for an unknown type. Any scrolled-back view
				// is reset here; the full Invalidate below repaints it.
				if (screenBufferType == type)
					return;

				if (type != ScreenBufferType.Main && type != ScreenBufferType.Alternate)
					return;

				ClearSelection();
				if (screenScrollingOffset != 0)
				{
					screenScrollingOffset = 0;
					changed = true;
				}

				if (type == ScreenBufferType.Alternate)
				{
					// Entering the alternate screen pushes the main screen lines onto history, and
					// leaving removes exactly height lines; clearing the history and a resize keep
					// them in place.
					if (scrollbackBuffer.Count < scrollbackBufferSize - 1)
						changed = true;

					// Pushes rows 0 to height-1 one by one at index 0, leaving the bottom row at
					// index 0, the same order ScrollUpLine would produce.
					for (int row = 0; row < height; row++)
						scrollbackBuffer.Insert(0, GetScreenLine(row));
				}
				else
				{
					// Leaving the alternate buffer takes back exactly the height lines pushed on
					// entry.
					scrollbackBuffer.RemoveRange(0, height);
					if (scrollbackBuffer.Count < scrollbackBufferSize - 1)
						changed = true;
				}

				// The arrays are swapped, not copied, so the inactive screen keeps its content for
				// the next switch. Save can reach it as CaptureBuffer.Secondary.
				TerminalCell[] buffer = screenBuffer;
				screenBuffer = secondaryBuffer;
				secondaryBuffer = buffer;
				screenBufferType = type;

				if (clear)
					FillCells(0, 0, width, height);

				Invalidate(0, 0, width, height);
				if (display != null)
				{
					if (clear)
					{
						display.SetColor(textForegroundColor, textBackgroundColor);
						display.Clear(0, 0, width, height);
					}
					else
					{
						// Without clearing, the display receives the whole restored screen row by
						// row.
						WriteToDisplay(0, 0, width, height);
					}
				}
			}

			if (changed)
				events.RaiseScrollChanged();
		}

		int IScreenWriter.CursorX
		{
			get { return cursorPosition.X; }
		}

		int IScreenWriter.CursorColumn
		{
			get
			{
				lock (lockable)
				{
					// After the last column is written with AutoWrap and without ImmediateWrap, X
					// equals width (a pending wrap), so the column is clamped to width - 1.
					return Math.Min(cursorPosition.X, width - 1);
				}
			}
		}

		int IScreenWriter.CursorY
		{
			get { return cursorPosition.Y; }
		}

		bool IScreenWriter.CursorVisible
		{
			get { return cursorVisible; }
			set
			{
				lock (lockable)
				{
					// No repaint is needed while the cursor is suppressed, because it is not drawn
					// then.
					bool changed = cursorVisible != value && !cursorSuppressed;
					cursorVisible = value;
					if (changed)
						InvalidateCursorCells(cursorPosition.X, cursorPosition.Y);
				}
			}
		}

		private void InvalidateCursorCells(int x, int y)
		{
			// With wide characters on screen, the cells on both sides are repainted too, because
			// Paint draws the cursor over both halves of a wide character. Example: x 0 repaints
			// columns 0 to 2.
			if (wideCharsPresent)
				Invalidate(Math.Max(0, x - 1), y + screenScrollingOffset, 3, 1);
			else
				Invalidate(x, y + screenScrollingOffset, 1, 1);
		}

		private void EraseCursor()
		{
			// Sets the suppressed flag for the duration of the repaint so that Paint draws the
			// cells without the cursor, then restores it. This is skipped in the pending-wrap
			// column, where no cell exists.
			if (cursorVisible && !cursorSuppressed && cursorPosition.X < width)
			{
				bool suppressed = cursorSuppressed;
				cursorSuppressed = true;
				InvalidateCursorCells(cursorPosition.X, cursorPosition.Y);
				cursorSuppressed = suppressed;
			}
		}

		public void DrawCursor()
		{
			if (cursorVisible && !cursorSuppressed)
				InvalidateCursorCells(cursorPosition.X, cursorPosition.Y);
		}

		public int Height
		{
			get { return height; }
		}

		public int Width
		{
			get { return width; }
		}

		TerminalCell[] ITransfer.ScreenCells
		{
			get { return screenBuffer; }
		}

		void IScreenWriter.SetCursorPosition(int x, int y)
		{
			lock (lockable)
			{
				int oldX = cursorPosition.X;
				int oldY = cursorPosition.Y;
				// Clamps into the screen, so this call never leaves X in the pending-wrap column.
				// Both the old and the new cursor cells are repainted.
				cursorPosition.X = Math.Max(Math.Min(x, width - 1), 0);
				cursorPosition.Y = Math.Max(Math.Min(y, height - 1), 0);
				if (cursorVisible && !cursorSuppressed)
				{
					InvalidateCursorCells(oldX, oldY);
					InvalidateCursorCells(cursorPosition.X, cursorPosition.Y);
				}
			}
		}

		void IScreenWriter.WriteCharacter(TerminalGlyph glyph)
		{
			ITransfer target = screen;
			// Routed through PutText so that wrapping, scrolling and dirty-range painting apply to
			// single characters as well.
			target.PutText(new TerminalGlyph[] { glyph });
		}

		private void InvalidateDirtyRange(int dirtyStartX, int dirtyEndX, int row)
		{
			// The range is inclusive and empty when end < start. Example: 5 to 7 repaints 3 cells,
			// or 4 when wide characters exist, so that a right half is included.
			if (dirtyEndX >= dirtyStartX)
			{
				if (wideCharsPresent)
					dirtyEndX++;
				InvalidateLine(dirtyStartX, row, dirtyEndX - dirtyStartX + 1);
			}
		}

		/// <summary>
		/// Moves the cursor for a line feed, carriage return or line wrap and repaints the dirty part of the line left.
		/// </summary>
		private bool WrapCursorToNextLine(int code, bool cursorDrawn, ref int dirtyStartX, ref int dirtyEndX)
		{
			// A line feed in the pending-wrap column is treated as a wrap, so the cursor goes to
			// column 0 of the next line instead of staying past the end. A real wrap marks
			// LineWrap on the row's last cell, which ExpandSelectionPoint follows. A carriage
			// return only moves to column 0.
			if (cursorPosition.X >= width && code == '\n')
				code = 0;

			if (code != '\n')
			{
				if (code != '\r')
					screenBuffer[cursorPosition.Y * width + width - 1].LineWrap = true;
				cursorPosition.X = 0;
			}

			int row = cursorPosition.Y;
			bool historyChanged = false;
			if (code != '\r')
			{
				int nextRow = row + 1;
				// A move to the next line at the bottom of the scroll region scrolls instead. The
				// dirty part of the row is painted first, because ScrollUpLine moves that content
				// up one row.
				if (nextRow == scrollBottom)
				{
					InvalidateDirtyRange(dirtyStartX, dirtyEndX, row);
					EraseCursor();
					historyChanged = ScrollUpLine();

					dirtyEndX = dirtyStartX = cursorPosition.X;
					if (!cursorDrawn)
						dirtyEndX--;
					return historyChanged;
				}

				// Below the scroll region, the cursor moves down but stops at the last screen line
				// without scrolling.
				if (nextRow >= height)
					cursorPosition.Y = height - 1;
				else
					cursorPosition.Y = nextRow;
			}

			InvalidateDirtyRange(dirtyStartX, dirtyEndX, row);
			// The dirty range restarts at the new cursor column. It is empty when the cursor is
			// not drawn, and includes the cursor cell when it is.
			dirtyEndX = dirtyStartX = cursorPosition.X;
			if (!cursorDrawn)
				dirtyEndX--;
			return historyChanged;
		}

		void ITransfer.PutText(IList<TerminalGlyph> text)
		{
			bool historyChanged = false;
			lock (lockable)
			{
				// Changed cells on the cursor row are tracked as a dirty column range and painted
				// once per row, not once per character. When the cursor is drawn, its cell starts
				// inside the range so that the old cursor gets erased.
				bool cursorDrawn = cursorVisible && !cursorSuppressed;
				int dirtyStartX = cursorPosition.X;
				int dirtyEndX = cursorPosition.X;
				if (!cursorDrawn)
					dirtyEndX--;

				// The template carries the current attributes. For each character only the glyph,
				// the wrap flag and the wide halves change, and each assignment stores it into the
				// array.
				TerminalCell cell = new TerminalCell();
				cell.BackColor = textBackgroundColor;
				cell.ForeColor = textForegroundColor;
				cell.Italic = textItalic;
				cell.Underline = textUnderline;
				cell.Bold = textWeight == TextWeight.Bold;
				cell.Blink = textBlink != BlinkMode.None;
				for (int i = 0; i < text.Count; i++)
				{
					TerminalGlyph glyph = text[i];
					int code = glyph.CodePoint;
					cell.LeftHalfOfWideChar = false;
					cell.RightHalfOfWideChar = false;

					switch (code)
					{
						case '\b': // backspace
						case 127: // delete
							// Backspace and DEL move one column left; DEL also blanks the cell it
							// lands on. If the cursor sat on the left half of a wide character,
							// the right half is added to the dirty range.
							if (cursorPosition.X > 0)
							{
								if (cursorDrawn && cursorPosition.X < width && screenBuffer[cursorPosition.Y * width + cursorPosition.X].LeftHalfOfWideChar)
									dirtyEndX = Math.Max(dirtyEndX, cursorPosition.X + 1);

								cursorPosition.X--;
								if (code == 127)
								{
									cell.Character = ' ';
									cell.LineWrap = false;
									screenBuffer[cursorPosition.Y * width + cursorPosition.X] = cell;
								}
								dirtyStartX = Math.Min(dirtyStartX, cursorPosition.X);
								continue;
							}

							// line beginning
							if (cursorPosition.Y <= 0 || !options.ReverseWrap)
								continue;

							InvalidateDirtyRange(dirtyStartX, dirtyEndX, cursorPosition.Y);
							dirtyEndX = dirtyStartX = width - 1;
							if (!cursorDrawn)
								dirtyEndX--;
							// With ReverseWrap, at column 0 the cursor moves to the last column of
							// the line above, after the current row's dirty part has been painted.
							cursorPosition.Y--;
							cursorPosition.X = width - 1;
							if (code == 127)
							{
								cell.Character = ' ';
								cell.LineWrap = false;
								screenBuffer[cursorPosition.Y * width + cursorPosition.X] = cell;
							}
							continue;

						case '\n': // line feed
						case '\r': // carriage return
							historyChanged |= WrapCursorToNextLine(code, cursorDrawn, ref dirtyStartX, ref dirtyEndX);
							continue;

						case '\t': // tab
							// widthExceeded records a pending wrap from before the tab.
							// ImmediateWrap wraps at once. Without a pending wrap, or without
							// AutoWrap, the cursor stops in the last column. Otherwise it wraps
							// only when the stop lies past width, and at exactly width it stays
							// pending.
							bool widthExceeded = cursorPosition.X >= width;
							cursorPosition.X = GetNextTabStopPosition();
							if (cursorPosition.X >= width)
							{
								if (options.ImmediateWrap)
								{
									historyChanged |= WrapCursorToNextLine(code, cursorDrawn, ref dirtyStartX, ref dirtyEndX);
									continue;
								}

								if (!widthExceeded || !options.AutoWrap)
								{
									cursorPosition.X = width - 1;
								}
								else
								{
									if (cursorPosition.X > width)
										historyChanged |= WrapCursorToNextLine(code, cursorDrawn, ref dirtyStartX, ref dirtyEndX);
									continue;
								}
							}
							dirtyEndX = Math.Max(dirtyEndX, cursorPosition.X);
							continue;
					}

					// Control codes not handled above are written as spaces.
					if (code >= 0 && code < 32)
					{
						code = 32;
						glyph = new TerminalGlyph(code);
					}

					if (cursorPosition.X >= width)
					{
						// In a pending wrap, the wrap happens now and i-- makes the loop write the
						// same glyph again on the new line.
						i--;
						historyChanged |= WrapCursorToNextLine(code, cursorDrawn, ref dirtyStartX, ref dirtyEndX);
						continue;
					}

					// A wide glyph takes two cells, marked as left and right halves.
					// wideCharsPresent is set once and makes cursor and dirty repaints include
					// neighbouring cells from then on.
					bool wide = GlyphHelper.IsWide(glyph);
					cell.Glyph = glyph;
					cell.LineWrap = false;
					cell.LeftHalfOfWideChar = wide;
					if (wide && !wideCharsPresent)
						wideCharsPresent = true;

					bool wrapNow = false;
					for (int half = 0; half < 2; half++)
					{
						int offset = cursorPosition.Y * width + cursorPosition.X;
						int paintX = cursorPosition.X;
						if (cursorDrawn)
						{
							// When the cursor is drawn, the cell it moves onto is included as
							// well, so the cursor is repainted at its new place.
							dirtyEndX = Math.Max(dirtyEndX, cursorPosition.X + 1);
						}
						else if (dirtyEndX < paintX)
						{
							if (code == 32)
							{
								// a space over a space with the same background needs no repaint
								TerminalCell current = screenBuffer[offset];
								if (current.Glyph == glyph && cell.BackColor == current.BackColor)
									paintX = dirtyEndX;
							}
							dirtyEndX = paintX;
						}

						screenBuffer[offset] = cell;
						cursorPosition.X++;
						// Without AutoWrap the cursor stays in the last column and the next
						// character overwrites it. With AutoWrap, X = width is a pending wrap
						// unless ImmediateWrap is on.
						if (cursorPosition.X >= width)
						{
							if (!options.AutoWrap)
							{
								cursorPosition.X = width - 1;
							}
							else
							{
								if (cursorPosition.X > width || options.ImmediateWrap)
									wrapNow = true;
								break;
							}
						}

						if (!wide || half != 0)
							break;

						// second half of a double width char
						cell.LeftHalfOfWideChar = false;
						cell.RightHalfOfWideChar = true;
					}

					if (wrapNow)
						historyChanged |= WrapCursorToNextLine(code, cursorDrawn, ref dirtyStartX, ref dirtyEndX);
				}

				// Paints the dirty range left on the row where the cursor ended.
				InvalidateDirtyRange(dirtyStartX, dirtyEndX, cursorPosition.Y);
			}

			// ScrollChanged is raised after the lock, and not while scrolling is frozen.
			if (historyChanged && !scrollingFrozen)
				events.RaiseScrollChanged();
		}

		private void WriteToDisplay(int x, int y, int columns, int rows)
		{
			if (display == null)
				return;
			// Rows outside the screen and empty sizes are ignored; rows are written one by one.
			if (y < 0 || y >= height || columns <= 0 || rows <= 0)
				return;

			for (int row = 0; row < rows; row++)
				WriteLineToDisplay(x, y + row, columns);
		}

		private void WriteLineToDisplay(int x, int y, int length)
		{
			if (display == null)
				return;
			if (y < 0 || y >= height || length <= 0)
				return;
			// The length is cut at the right edge. Runs of cells with the same fore and back
			// colors are sent as one SetColor and Write. Example: "ab" in one color and "cd" in
			// another write "ab" at x and then "cd" at x+2.
			if (x + length > width)
				length = width - x;

			int foreColor = -1;
			int backColor = -1;
			StringBuilder text = new StringBuilder();
			int offset = y * width + x;
			for (int i = 0; i < length; i++)
			{
				TerminalCell cell = screenBuffer[offset];
				if (foreColor != cell.ForeColor || backColor != cell.BackColor)
				{
					if (i > 0)
					{
						display.SetColor(foreColor, backColor);
						display.Write(x, y, text.ToString());
						x += text.Length;
						text.Length = 0;
					}
					foreColor = cell.ForeColor;
					backColor = cell.BackColor;
				}
				GlyphHelper.Append(text, cell.Glyph);
				offset++;
			}
			display.SetColor(foreColor, backColor);
			display.Write(x, y, text.ToString());
		}

		private void InvalidateLine(int x, int y, int length)
		{
			// y is a screen row. The display is updated even for a headless canvas, and the paint
			// adds screenScrollingOffset to get the view row.
			if (display != null)
				WriteLineToDisplay(x, y, length);

			if (canvasHeadless)
				return;

			Paint(canvas, font, x, y + screenScrollingOffset, length, 1);
		}

		public void Invalidate(int x, int y, int columns, int rows)
		{
			// Takes view coordinates, which already include the scroll offset.
			if (canvasHeadless)
				return;

			Paint(canvas, font, x, y, columns, rows);
		}

		public void Invalidate(IEnumerable<Rectangle> areas)
		{
			if (canvasHeadless)
				return;

			foreach (Rectangle area in areas)
				Paint(canvas, font, area.Left, area.Top, area.Width, area.Height);
		}

		public void Paint(ICanvas target, TerminalFont paintFont, int x, int y, int columns, int rows)
		{
			if (target == null || target.IsHeadless)
				return;

			// The font metrics are fetched before the lock; a missing font throws for any canvas
			// that is not headless.
			FontMetrics metrics = paintFont != null ? target.GetFontMetrics(paintFont) : null;
			if (paintFont == null)
				throw new InvalidOperationException("Font not specified.");

			lock (lockable)
			{
				if (disposed)
					return;

				// If the palette or the options were edited in place since the last load, the
				// brush cache and background color are rebuilt before drawing.
				if (textPalette.Revision != paletteRevision || options.Revision != optionsRevision)
					LoadPalette();

				// The default brush fills cells outside the screen. It uses palette 0, or under
				// ReverseVideo the foreground (7 if that is not a base color), and a color scheme
				// may replace it with its own default base color.
				TerminalBrush defaultBrush = options.ReverseVideo ? GetBrush(target, textForegroundColor < 16 ? textForegroundColor : 7) : GetBrush(target, 0);
				if (options.ColorScheme != 0)
				{
					int schemeForeColor;
					int schemeBackColor;
					options.GetDefaultColors(textPalette, false, ConsoleUnderline.None, false, false, out schemeForeColor, out schemeBackColor);
					if (options.ReverseVideo)
					{
						if (schemeForeColor < 16)
							defaultBrush = GetBrush(target, schemeForeColor);
					}
					else if (schemeBackColor < 16)
					{
						defaultBrush = GetBrush(target, schemeBackColor);
					}
				}

				int backBrushColor = 0;
				TerminalBrush backBrush = GetBrush(target, 0);
				int foreBrushColor = 0;
				TerminalBrush foreBrush = GetBrush(target, 0);
				try
				{
					int cellWidth = metrics.CellWidth;
					int cellHeight = metrics.CellHeight;
					// Flat index of (x, y - offset) in screenBuffer. A negative value means the
					// row lies in history.
					int offset = (y - screenScrollingOffset) * width + x;
					int row = y;
					for (int line = 0; line < rows; line++)
					{
						int column = x;
						// Rows above or below the screen are filled with the default brush, and
						// the loop stops once rows pass the canvas height.
						if (row < 0 || row >= height)
						{
							int top = row * cellHeight;
							if (top >= screenHeight)
								break;

							if (top + cellHeight >= 0)
								target.FillRectangle(defaultBrush, column * cellWidth, top, columns * cellWidth, cellHeight);
						}
						else
						{
							TerminalCell[] historyLine = null;
							if (offset < 0)
							{
								// Example with width 80 and offset 2: view row 0 at x 0 gives
								// offset -160 and history index 159/80 = 1, and view row 1 gives
								// -80 and index 0. A row past the history is painted as blanks.
								int historyIndex = (-offset - 1) / width;
								if (historyIndex < scrollbackBuffer.Count)
									historyLine = scrollbackBuffer[historyIndex];
								else
									historyLine = new TerminalCell[0];
							}

							bool cursorLine = cursorVisible && !cursorSuppressed && row == cursorPosition.Y + screenScrollingOffset;
							int selectionStart = width;
							int selectionEnd = -1;
							int logicalRow = row - screenScrollingOffset;
							// The selection on this logical row becomes the half-open column range
							// [selectionStart, selectionEnd). Without a selection the range is
							// empty (width to -1).
							if (textSelectionMode != NoSelection && selectionStartPosition.Y <= logicalRow && logicalRow <= selectionEndPosition.Y)
							{
								if (logicalRow == selectionStartPosition.Y || textSelectionMode == TextSelectionMode.Block)
									selectionStart = selectionStartPosition.X;
								else
									selectionStart = 0;

								if (logicalRow == selectionEndPosition.Y || textSelectionMode == TextSelectionMode.Block)
									selectionEnd = selectionEndPosition.X + 1;
								else
									selectionEnd = width;
							}

							for (int i = 0; i < columns; i++)
							{
								if (column < 0)
								{
									// Columns left of the screen are filled with the default
									// brush.
									target.FillRectangle(defaultBrush, column * cellWidth, row * cellHeight, Math.Min(columns, -column) * cellWidth, cellHeight);
									i = -column;
									if (i >= columns)
										continue;
								}

								TextStyle style = TextStyle.None;
								TerminalCell cell;
								if (offset >= 0)
								{
									if (column >= width)
									{
										// Columns right of the screen are filled with the default
										// brush.
										target.FillRectangle(defaultBrush, column * cellWidth, row * cellHeight, (columns - i) * cellWidth, cellHeight);
										continue;
									}
									cell = screenBuffer[offset + i];
								}
								else if (column >= historyLine.Length)
								{
									cell = blankLine[0];
								}
								else
								{
									cell = historyLine[column];
								}

								int foreColor = cell.ForeColor;
								int backColor = cell.BackColor;
								int cursorForeColor = foreColor;
								int cursorBackColor = backColor;
								CursorStyle cursorStyle = CursorStyle.Block;
								// With ColorScheme 0, the style comes from the cell's flags.
								// Otherwise ApplyColorScheme may also remap the fore and back
								// indexes.
								if (options.ColorScheme == 0)
									style = options.GetTextStyle(cell.Italic, cell.Underline, cell.Bold, cell.Blink);
								else
									options.ApplyColorScheme(textPalette, cell.Italic, cell.Underline, cell.Bold, cell.Blink, ref foreColor, ref backColor, out style);

								if (cell.LeftHalfOfWideChar)
									style |= TextStyle.LeftHalfOfWideChar;
								if (cell.RightHalfOfWideChar)
									style |= TextStyle.RightHalfOfWideChar;

								bool atCursor = false;
								bool selected = column >= selectionStart && column < selectionEnd;
								// The cursor also covers the other half of a wide character.
								// GetCursorColors returns the cursor colors and style; when the
								// style has value 0, the cell is painted in the cursor colors.
								if (cursorLine && (column == cursorPosition.X || (cell.RightHalfOfWideChar && column - 1 == cursorPosition.X) || (cell.LeftHalfOfWideChar && column + 1 == cursorPosition.X)))
								{
									atCursor = true;
									events.GetCursorColors(ref cursorForeColor, ref cursorBackColor, selected, out cursorStyle);
									if (cursorStyle == 0)
									{
										foreColor = cursorForeColor;
										backColor = cursorBackColor;
									}
								}
								else if (selected != options.ReverseVideo)
								{
									int swap = foreColor;
									foreColor = backColor;
									backColor = swap;
									if (foreColor == backColor)
										backColor = 7;
									else if (foreColor == 7)
										backColor = 0;
								}

								// Brushes for indexes 16 and above belong to this call and are
								// disposed when replaced. Cached base-color brushes are kept.
								if (backBrushColor != backColor)
								{
									if (backBrushColor >= 16)
										backBrush.Dispose();
									backBrush = GetBrush(target, backColor);
									backBrushColor = backColor;
								}

								int code = cell.Glyph.CodePoint;
								if (!atCursor && code == 32 && (style & SpecialSpaceStyles) == 0)
								{
									// paint a run of equal spaces as one background fill
									int run = 1;
									// The run grows while the next cell is the same glyph with the
									// same underline, blink and background. It stops at the
									// requested columns, the cursor cell and a selection boundary,
									// so that one rectangle fill paints it.
									for (; column + run < width; run++)
									{
										if (i + run >= columns || (row == cursorPosition.Y + screenScrollingOffset && column + run == cursorPosition.X))
											break;

										if (selected)
										{
											if (column + run >= selectionEnd)
												break;
										}
										else if (column + run < selectionEnd && column + run >= selectionStart)
										{
											break;
										}

										TerminalCell next;
										if (offset >= 0)
											next = screenBuffer[offset + i + run];
										else if (column + run >= historyLine.Length)
											next = blankLine[0];
										else
											next = historyLine[column + run];

										if (next.Glyph != code || next.Underline != cell.Underline || next.Blink != cell.Blink || next.BackColor != cell.BackColor)
											break;
									}
									target.FillRectangle(backBrush, column * cellWidth, row * cellHeight, run * cellWidth, cellHeight);
									column += run;
									i += run - 1;
								}
								else
								{
									if (foreBrushColor != foreColor)
									{
										if (foreBrushColor >= 16)
											foreBrush.Dispose();
										foreBrush = GetBrush(target, foreColor);
										foreBrushColor = foreColor;
									}

									if (disposed)
										return;

									target.DrawCharacter(code, column * cellWidth, row * cellHeight, metrics, style, foreBrush, backBrush);
									column++;
								}
							}
						}
						offset += width;
						row++;
					}
				}
				finally
				{
					// EndDraw runs even if drawing throws, and brushes for indexes 16 and above
					// still held are disposed.
					target.EndDraw();
					if (foreBrushColor >= 16)
						foreBrush.Dispose();
					if (backBrushColor >= 16)
						backBrush.Dispose();
				}
			}
		}

		private TerminalBrush GetBrush(ICanvas target, int colorIndex)
		{
			// An index past the palette falls back to 1. Indexes below 16 are cached per terminal;
			// higher ones return a new brush that the caller must dispose.
			if (colorIndex >= textPalette.ColorCount)
				colorIndex = 1;

			if (colorIndex >= 16)
				return target.CreateBrush(textPalette.GetColor(colorIndex));

			if (paletteBrushes[colorIndex] == null)
				paletteBrushes[colorIndex] = target.CreateBrush(textPalette.GetColor(colorIndex));

			return paletteBrushes[colorIndex];
		}

		/// <summary>
		/// Splits the cells into lines of the terminal width, the last line first, followed by the history if requested.
		/// </summary>
		private List<TerminalCell[]> GetCaptureLines(TerminalCell[] cells, bool includeHistory)
		{
			// The result is newest first: the screen rows go in front of the history, last row at
			// index 0. Example with 24 rows and 3 history lines: [row23…row0, h0, h1, h2]. Callers
			// iterate from the end to output h2, h1, h0, row0…row23. The rows are split at the
			// current width.
			List<TerminalCell[]> lines = new List<TerminalCell[]>();
			if (includeHistory)
				lines.AddRange(scrollbackBuffer);

			int column = 0;
			TerminalCell[] line = new TerminalCell[width];
			for (int i = 0; i < cells.Length; i++)
			{
				if (column >= width)
				{
					lines.Insert(0, line);
					column = 0;
					line = new TerminalCell[width];
				}
				line[column] = cells[i];
				column++;
			}
			lines.Insert(0, line);
			return lines;
		}

		private void SaveText(Stream output, TerminalCell[] cells, bool includeHistory)
		{
			lock (lockable)
			{
				if (output == null)
					throw new ArgumentNullException("output");
				if (cells == null)
					throw new ArgumentNullException("cells");

				// The writer is flushed but not disposed, because disposing a StreamWriter would
				// close output.
				StreamWriter writer = new StreamWriter(output);
				List<TerminalCell[]> lines = GetCaptureLines(cells, includeHistory);
				for (int i = lines.Count - 1; i >= 0; i--)
				{
					TerminalCell[] line = lines[i];
					for (int j = 0; j < line.Length; j++)
					{
						// Right halves are skipped so that each wide character is written once.
						// Trailing blanks stay, and every line ends with a newline.
						if (!line[j].RightHalfOfWideChar)
							GlyphHelper.Write(writer, line[j].Glyph);
					}
					writer.WriteLine();
				}
				writer.Flush();
			}
		}

		private void SaveAnsi(Stream output, TerminalCell[] cells, bool includeHistory, bool includeResolution)
		{
			lock (lockable)
			{
				if (output == null)
					throw new ArgumentNullException("output");
				if (cells == null)
					throw new ArgumentNullException("cells");

				StreamWriter writer = new StreamWriter(output);
				// Writes the width and height in two escape sequences ahead of the content.
				if (includeResolution)
					writer.Write("\u001B[{0}$|\u001B[{1}*|", width, height);

				List<TerminalCell[]> lines = GetCaptureLines(cells, includeHistory);
				List<object> parameters = new List<object>();
				// Starting at -1 forces color codes for the first cell of each line. Changed
				// background, foreground and underline values are collected and written as one SGR
				// sequence before the glyph.
				int backColor = -1;
				int foreColor = -1;
				ConsoleUnderline underline = ConsoleUnderline.None;
				for (int i = lines.Count - 1; i >= 0; i--)
				{
					TerminalCell[] line = lines[i];
					for (int j = 0; j < line.Length; j++)
					{
						TerminalCell cell = line[j];
						if (cell.RightHalfOfWideChar)
							continue;

						if (backColor != cell.BackColor)
						{
							backColor = cell.BackColor;
							parameters.Add(TerminalPalette.GetSgrCode(backColor, false));
						}

						if (foreColor != cell.ForeColor)
						{
							foreColor = cell.ForeColor;
							parameters.Add(TerminalPalette.GetSgrCode(foreColor, true));
						}

						if (underline != cell.Underline)
						{
							underline = cell.Underline;
							switch (underline)
							{
								case ConsoleUnderline.None:
									parameters.Add(24);
									break;
								case ConsoleUnderline.Single:
									parameters.Add(4);
									break;
								case ConsoleUnderline.Double:
									parameters.Add(21);
									break;
							}
						}

						if (parameters.Count > 0)
						{
							writer.Write("\u001B[{0}", parameters[0]);
							for (int k = 1; k < parameters.Count; k++)
								writer.Write(";{0}", parameters[k]);
							writer.Write("m");
							parameters.Clear();
						}

						GlyphHelper.Write(writer, cell.Glyph);
					}

					// Every line ends with a reset of attributes. Between lines CR LF follows,
					// preceded by a backspace for lines that are not empty.
					if (i == 0)
						writer.Write("\u001B[m");
					else
						writer.Write("\u001B[m{0}\r\n", line.Length == 0 ? "" : "\u0008");

					backColor = foreColor = -1;
				}
				writer.Flush();
			}
		}

		private void SaveHtml(Stream output, TerminalCell[] cells, bool includeHistory)
		{
			lock (lockable)
			{
				if (output == null)
					throw new ArgumentNullException("output");
				if (cells == null)
					throw new ArgumentNullException("cells");

				StreamWriter writer = new StreamWriter(output);
				writer.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
				writer.WriteLine("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">");
				writer.WriteLine("<html xmlns=\"http://www.w3.org/1999/xhtml\">");
				writer.WriteLine("<head>");
				writer.WriteLine("<title>Terminal</title>");
				writer.WriteLine("</head>");
				writer.WriteLine("<body style=\"font-family: courier new; font-size: 11pt\">");
				writer.WriteLine();

				List<TerminalCell[]> lines = GetCaptureLines(cells, includeHistory);
				// first opens the initial span for the first cell. Each color change closes the
				// open <u> and span and opens a new span with the palette colors in hex. Example:
				// R 255, G 0, B 128 becomes #ff0080.
				bool first = true;
				int backColor = 0;
				int foreColor = 0;
				ConsoleUnderline underline = ConsoleUnderline.None;
				for (int i = lines.Count - 1; i >= 0; i--)
				{
					TerminalCell[] line = lines[i];
					for (int j = 0; j < line.Length; j++)
					{
						TerminalCell cell = line[j];
						if (cell.RightHalfOfWideChar)
							continue;

						if (backColor != cell.BackColor || foreColor != cell.ForeColor || first)
						{
							backColor = cell.BackColor;
							foreColor = cell.ForeColor;
							if (!first)
							{
								if (underline != ConsoleUnderline.None)
								{
									underline = ConsoleUnderline.None;
									writer.Write("</u>");
								}
								writer.Write("</span>");
							}

							Color fore = textPalette.GetColor(foreColor);
							Color back = textPalette.GetColor(backColor);
							writer.Write("<span style=\"background-color: #{0:x2}{1:x2}{2:x2}; color: #{3:x2}{4:x2}{5:x2}\">", back.R, back.G, back.B, fore.R, fore.G, fore.B);
						}

						if (underline != cell.Underline || first)
						{
							if (!first && underline != ConsoleUnderline.None)
								writer.Write("</u>");

							underline = cell.Underline;
							if (underline != ConsoleUnderline.None)
								writer.Write("<u>");
						}

						int code = cell.Glyph.CodePoint;
						// Control codes, space and DEL become &nbsp; so that spacing survives in
						// HTML, and <, >, & and " are written as numeric entities.
						if ((code >= 0 && code <= 32) || code == 127)
							writer.Write("&nbsp;");
						else if (code == '<' || code == '>' || code == '&' || code == '"')
							writer.Write("&#{0};", code);
						else
							GlyphHelper.Write(writer, cell.Glyph);

						first = false;
					}
					writer.WriteLine("<br />");
				}
				// Closes the span still open from the last color change.
				writer.WriteLine("</span>");
				writer.WriteLine();
				writer.WriteLine("</body>");
				writer.WriteLine("</html>");
				writer.Flush();
			}
		}

		public void Save(Stream output, TerminalCaptureFormat format, TerminalCaptureOptions captureOptions, TerminalFont captureFont, CaptureBuffer buffer)
		{
			lock (lockable)
			{
				if (output == null)
					throw new ArgumentNullException("output");

				TerminalCell[] cells;
				// Current is the active buffer; Secondary is the inactive one swapped out by
				// SwitchScreenBuffer.
				switch (buffer)
				{
					case CaptureBuffer.Current:
						cells = screenBuffer;
						break;
					case CaptureBuffer.Secondary:
						cells = secondaryBuffer;
						break;
					default:
						throw ExceptionHelper.CreateArgumentOutOfRange("buffer", buffer, "Argument is out of range of valid values.");
				}

				// Only the SaveHistory and SaveTerminalResolution flags are read. Image formats
				// throw NotSupportedException.
				bool includeHistory = (captureOptions & TerminalCaptureOptions.SaveHistory) != 0;
				switch (format)
				{
					case TerminalCaptureFormat.Html:
						SaveHtml(output, cells, includeHistory);
						return;

					case TerminalCaptureFormat.Text:
						SaveText(output, cells, includeHistory);
						return;

					case TerminalCaptureFormat.Ansi:
						SaveAnsi(output, cells, includeHistory, (captureOptions & TerminalCaptureOptions.SaveTerminalResolution) != 0);
						return;

					case TerminalCaptureFormat.Bmp:
					case TerminalCaptureFormat.Jpeg:
					case TerminalCaptureFormat.Png:
					case TerminalCaptureFormat.Gif:
						if (PlatformInfo.IsWindows)
							throw new NotSupportedException("Image saving is supported on Windows via Rebex.Terminal.Control assembly.");
						throw new NotSupportedException("Image saving is not supported on this platform.");

					default:
						throw ExceptionHelper.CreateArgumentOutOfRange("format", format, "Unknown capture format.");
				}
			}
		}

		void ITransfer.BeginRender()
		{
			// Begins a batch of canvas updates; EndRender must follow. The display cursor waits at
			// (0,0), hidden, during the batch.
			canvas.BeginUpdate();
			if (display != null)
				display.SetCursorPosition(0, 0, false);
		}

		void ITransfer.EndRender()
		{
			if (display != null)
			{
				// The display cursor goes to the real cursor, or hides at (0,0) when the cursor is
				// invisible or in the pending-wrap column, before the canvas update is closed.
				int x = cursorPosition.X;
				int y = cursorPosition.Y;
				bool visible = cursorVisible;
				if (x >= width)
					visible = false;

				if (!visible)
				{
					x = 0;
					y = 0;
				}
				display.SetCursorPosition(x, y, visible);
			}
			canvas.EndUpdate();
		}
	}
}
