/*
 * Sits between the terminal parser and a cell console. It collects printable characters into a
 * string, writes them to the console in blocks and tracks the cursor column itself. Each operation
 * that changes the console first flushes the buffered text, then runs between the
 * BeforeInnerMethod and AfterInnerMethod hooks and resyncs the tracked column from the console. A
 * carriage return is held until the next character or cursor query, so a CR and the text after it
 * go out in one write. The object also installs itself as the console's window, forwards
 * notifications to the previous window and holds back scroll-bar updates until FlushEvents.
 */
using System;
using System.Drawing;
using System.Text;

namespace Rebex.TerminalEmulation
{
	/// <summary>
	/// Wrapper for VirtualConsole, that buffers received data (chars and control chars separately)
	/// and writes it when needed.
	/// The buffering should prevent an unhandled console exception: CursorTop property
	/// in normal mode returns incorrect value (cursor position in DOS screen buffer, not what is appearing
	/// on the screen). However it could return bad values as well - this is why we must
	/// buffer received text, write it to the console in blocks and count cursor position
	/// ourselves (sort of virtual console).
	/// </summary>
	/// <remarks>
	/// All public methods can be called from different threads
	/// </remarks>
	class BufferingConsole: IConsole, IConsoleWindow
	{
		const int COLOR_RED     = 1;
        const int COLOR_GREEN   = 2;
        const int COLOR_YELLOW  = 3;
        const int COLOR_BLUE    = 4;
        const int COLOR_MAGENTA = 5;
        const int COLOR_CYAN    = 6;
        const int COLOR_BLACK   = 0;
        const int COLOR_WHITE   = 7;

		const int ATTR_COLUMN    = 48;
		const int ATTR_BLINK     = 40;
		const int ATTR_UNDERLINE = 36;
		const int ATTR_BOLD      = 34;
		const int ATTR_REVERSE   = 33;
		const int ATTR_NONSHOWING= 39;

		const int SCREEN_COLOR = -1;

		private readonly ITerminalConsole _console;
        private readonly IConsoleWindow _window;
        /// <summary>
        /// Taken from the console's SyncRoot rather than created here, so this object and anything
        /// else locking that root share one monitor.
        /// </summary>
        private readonly object _sync;

		/// <summary>
		/// Characters received but not yet written to the console; FlushInternal empties it.
		/// </summary>
		private StringBuilder _bufferToWrite = new StringBuilder();
		/// <summary>
		/// Column the cursor will be at once the buffer is written: advanced for each buffered
		/// printable character and reset from the console's real column after every flush.
		/// </summary>
		private int _virtualCursorLeft;

		/// <summary>
		/// Set while a buffered '\r' is waiting; a later character or a cursor query flushes it,
		/// and FlushInternal clears it even when nothing was buffered.
		/// </summary>
		private volatile bool _carriageReturnReceived = false;

		public int Attribute;
		/// <summary>
		/// Both arrays get one entry per cell of the console size at construction time.
		/// </summary>
		public int[] attribut_array;
		public Point[] offset_array;


		#region Console Members

		int IConsole.ForegroundColor
		{
			get { return _console.ForegroundColor; }
			set
			{
				lock (_sync)
				{
					// Flushing first sends the text buffered so far to the console before the
					// attribute changes; the other attribute setters below follow the same
					// pattern.
					FlushInternal(false);
					_console.ForegroundColor = value;
				}
			}
		}

		int IConsole.BackgroundColor
		{
			get { return _console.BackgroundColor; }
			set
			{
				lock (_sync)
				{
					FlushInternal(false);
					_console.BackgroundColor = value;
				}
			}
		}

		ConsoleUnderline IConsole.Underline 
		{
			get { return _console.Underline; }
			set 
			{
				lock (_sync)
				{
					FlushInternal(false);
					_console.Underline = value;
				}
			}
		}

		ConsoleInverse IConsole.Inverse
		{
			get { return _console.Inverse; }
			set 
			{
				lock (_sync)
				{
					FlushInternal(false);
					_console.Inverse = value; 
				}
			}
		}

		CellProtection IConsole.Protection
		{
			get { return _console.Protection; }
			set
			{
				lock (_sync)
				{
					FlushInternal(false);
					_console.Protection = value;
				}
			}
		}

		CellProtection IConsole.Selection
		{
			get {return _console.Selection; }
			set
			{
				lock (_sync)
				{
					FlushInternal(false);
					_console.Selection = value;
				}
			}
		}

		DAQ IConsole.DAQProp
		{
			get { return _console.DAQProp; }
			set
			{
				lock (_sync)
				{
					FlushInternal(false);
					_console.DAQProp = value;
				}
			}
		}

		ConsoleIntensity IConsole.Intensity 
		{ 
			get { return _console.Intensity; }
			set 
			{
				lock (_sync)
				{
					FlushInternal(false);
					_console.Intensity = value;
				}
			}
		}

		ConsoleBuffer IConsole.ActiveBuffer { get { return _console.ActiveBuffer; } }

		public ConsoleBlink Blink 
		{
			get { return _console.Blink; }
			set
			{
				lock (_sync)
				{
					FlushInternal(false);
					_console.Blink = value;
				}
			}
		}

		bool IConsole.Italic
		{
			get { return _console.Italic; }
			set
			{
				lock (_sync)
				{
					FlushInternal(false);
					_console.Italic = value;
				}
			}
		}


		public bool CursorVisible 
		{
			get { return _console.CursorVisible; }
			set { _console.CursorVisible = value; }
		}

		public System.Drawing.Point Start_of_attribute { get; set; }

		public bool Is5250Enabled { get; set; }
        public bool Is5250ColorEnabled { get; set; }

		public int Width { get { return _console.Width; } }
		public int Height { get { return _console.Height; } }

		int IConsole.RealCursorLeft
		{
			get
			{
				lock (_sync)
				{
					// A pending carriage return would move the real cursor, so it is written out
					// before the column is reported.
					if (_carriageReturnReceived)
					{
						FlushInternal(false);
						UpdateCurrentLine();
					}
					return _virtualCursorLeft;
				}
			}
		}

		/// <summary>
		/// Gets/sets a cursor position in a current line.
		/// </summary>
		public int CursorLeft
		{
			get
			{
				lock (_sync)
				{
					if (_carriageReturnReceived)
					{
						FlushInternal(false);
						UpdateCurrentLine();
					}
					// A tracked column that has reached the width is clamped to the last column:
					// with width 80, a value of 80 is reported as 79.
					return (_virtualCursorLeft >= _console.Width) ? _console.Width - 1 : _virtualCursorLeft;
				}
			}
		}

		public int CursorTop
		{
			get
			{
				lock (_sync)
				{
					if (_carriageReturnReceived)
					{
						FlushInternal(false);
						UpdateCurrentLine();
					}
					// Rows are not tracked here; the row comes from the console after any pending
					// CR has been written.
					return _console.CursorTop;
				}
			}
		}

		int IConsole.ScrollAreaTop { get { return _console.ScrollAreaTop; } }
		int IConsole.ScrollAreaBottom { get { return _console.ScrollAreaBottom; } }

		#endregion

		public BufferingConsole(ITerminalConsole console)
		{
			_console = console;
			_sync = _console.SyncRoot;
			_window = _console.Window;
			// Replaces the console's window with this object; the previous window is kept in
			// _window and receives the forwarded notifications.
			_console.Window = this;

			// Starts the tracked column at the console's current column so the first buffered
			// characters count from there.
			_virtualCursorLeft = _console.RealCursorLeft;
			_carriageReturnReceived = false;

			_console.Resizing += Resizing;
			_console.Resized += Resized;
			_updateScrollBarSync = new object();

			attribut_array = new int[_console.Width * _console.Height];
			offset_array = new Point[_console.Width * _console.Height];
		}

		public IConsole GetCellsConsole()
		{
			return _console;
		}

		void Resizing(object sender, EventArgs e)
		{
			// Writes text buffered at the old size before the resize; Resized below closes the
			// hook pair opened here.
			FlushInternal(false);
			_console.dirtyFlag = true;
			BeforeInnerMethod();
		}

		void Resized(object sender, EventArgs e)
		{
			// Resyncs the tracked column from the console once the size has changed.
			_virtualCursorLeft = _console.RealCursorLeft;
			UpdateCurrentLine();
			AfterInnerMethod();
			AfterResize();
		}

		public virtual void Write(char c, bool bIsBackSpaceFromKeyboard)
		{
			lock (_sync)
			{
				BeforeInnerMethod();

				_bufferToWrite.Append(c);

				// Control characters are not counted column by column: '\r' is only noted, and the
				// others force the buffer out so the console applies them and the column is
				// re-read.
				if (IsSpecialCharacter(c))
				{
					if (c == '\r')
					{
						_carriageReturnReceived = true;
					}
					else
					{
						FlushInternal(bIsBackSpaceFromKeyboard);
						UpdateCurrentLine();
					}
				}
				else if (_carriageReturnReceived)
				{
					// The character was appended after the pending CR, so both are written in one
					// call and the column comes from the console.
					FlushInternal(false);
					UpdateCurrentLine();
				}
				else
				{
					// Example with width 80 and tracked column 79: the character makes it 80,
					// which reaches the width and flushes, and the column is then taken from the
					// console.
					UpdateCurrentChar(c);
					_virtualCursorLeft++;

					if (_virtualCursorLeft >= _console.Width)
					{
						FlushInternal(false);
						UpdateCurrentLine();
					}
				}

				AfterInnerMethod();

				// These run after AfterInnerMethod, so for backspace, delete and line feed the
				// line hook fires again once the outer hook has finished.
				switch (c)
				{
					case '\b':
					case '\x7f':
						UpdateCurrentLine();
						break;
                    case '\n':
                        ClearReceivedLineBuffer();
                        UpdateCurrentLine();
                        break;
				}
			}
		}

		public void SuspendCursor()
		{
			_console.SuspendCursor();
		}
		public Point offset()
		{
			return _console.offset();
		}

		public void ResumeCursor()
		{
			_console.ResumeCursor();
		}

		public void SuspendScrolling()
		{
			_console.SuspendScrolling();
		}
		public void ResumeScrolling()
		{
			_console.ResumeScrolling();
		}
		public void SetCursorPosition(int left, int top)
		{
			lock (_sync)
			{
				FlushInternal(false);

				_console.dirtyFlag = true;
				BeforeInnerMethod();
				_console.SetCursorPosition(left, top);
				// The console now owns the cursor position, so the tracked column is re-read from
				// it.
				_virtualCursorLeft = _console.RealCursorLeft;
				UpdateCurrentLine();
				AfterInnerMethod();
			}
		}

		public void ClearArea(int targetLeft, int targetTop, int targetWidth, int targetHeight)
		{
			lock (_sync)
			{
				FlushInternal(false);
				_console.dirtyFlag = true;

				BeforeInnerMethod();
				_console.ClearArea(targetLeft, targetTop, targetWidth, targetHeight);
				UpdateCurrentLine();
				AfterInnerMethod();
			}
		}

		public void MoveArea(int sourceLeft, int sourceTop, int sourceWidth, int sourceHeight, int targetLeft, int targetTop)
		{
			lock (_sync)
			{
				FlushInternal(false);
				_console.dirtyFlag = true;

				BeforeInnerMethod();
				_console.MoveArea(sourceLeft, sourceTop, sourceWidth, sourceHeight, targetLeft, targetTop);
				UpdateCurrentLine();
				AfterInnerMethod();
			}
		}

		public void Clear(ClearMode mode)
		{
			lock (_sync)
			{
				FlushInternal(false);
				_console.dirtyFlag = true;

				BeforeInnerMethod();
				_console.Clear(mode);
				UpdateCurrentLine();
				AfterInnerMethod();
			}
		}

		public void SetCellProperties(int left, int top, CellProtection protection)
		{
			_console.SetCellProperties(left, top, protection);
		}

		public void SetDAQProperties(int left, int top, DAQ daqprop)
		{
			((IConsole)_console).SetDAQProperties(left, top, daqprop);
		}

		public void SetDAQProperties()
		{
			((IConsole)_console).SetDAQProperties();
		}


		public void SetDAQOrigin(DAQ iDAQVal)
		{
			_console.SetDAQOrigin(iDAQVal);
		}

		public void EndSelection(bool bSSA)
		{
			_console.EndSelection(bSSA);
		}

		/// <summary>
		/// Add a new tab and set tab on the specified row.
		/// </summary>
		public void SetCursorTab(int left, bool bTabStop)
		{
			((IConsole)_console).SetCursorTab(left, bTabStop);
		}

		/// <summary>
		/// Shifts cursor to the given position.
		/// </summary>
		public void SetCursorTab(int col, int row)
		{
			((IConsole)_console).SetCursorTab(col, row);
		}

		public void SetCursorTabsCol(int index, bool bFlag)
		{
			_console.SetCursorTabsCol(index, bFlag);
		}

		public void CheckAndUpdateIfCursorHasTab()
		{
			_console.CheckAndUpdateIfCursorHasTab();
		}


		public void SwapBuffer(ConsoleBuffer buffer, bool clear)
		{
			lock (_sync)
			{
				FlushInternal(false);
				_console.dirtyFlag = true;

				BeforeInnerMethod();
				_console.SwapBuffer(buffer, clear);
				// Here, it is save to call UpdateCurrentLine because I return to screen buffer.
				_virtualCursorLeft = _console.RealCursorLeft;
				UpdateCurrentLine();
				AfterInnerMethod();
			}
		}

		public void DoInternalFeature(InternalFeature feature)
		{
			lock (_sync)
			{
				FlushInternal(false);
				_console.dirtyFlag = true;
				BeforeInnerMethod();

				_console.DoInternalFeature(feature);

				AfterInnerMethod();
			}
		}

		void IConsole.SetScrollArea(int top, int bottom)
		{
			_console.SetScrollArea(top, bottom);
		}

		/// <summary>
		/// Public flush that also delivers any scroll-bar update queued since the last call;
		/// offsets of -1 select a plain write at the cursor.
		/// </summary>
		public void Flush(int attribute = 0, int offset_X = -1, int offset_Y = -1)
		{
			FlushInternal(false, attribute, offset_X, offset_Y);
			FlushEvents();
		}

		public void ResetCells()
		{
			// Clears the dirty flag together with the console's dirty-cell record; every flushing
			// operation above sets the flag again.
			_console.dirtyFlag = false;
			_console.ResetDirtyCells();
		}

        void ResetAppearance()
        {
            // Sets the console directly rather than through the flushing setters above, leaving
            // white on black with every other attribute off.
            _console.Intensity = ConsoleIntensity.Normal;
            _console.Underline = ConsoleUnderline.None;
            _console.Blink = ConsoleBlink.None;
            _console.Italic = false;
            _console.ColSeparator = false;
            int foregroundColor = COLOR_WHITE;
            int backgroundColor = COLOR_BLACK;
            _console.ForegroundColor = foregroundColor;
            _console.BackgroundColor = backgroundColor;
            _console.Inverse = ConsoleInverse.Off;
        }

		private void FlushInternal(bool bIsBackSpaceFromKeyboard, int attribute = 0, int offset_X = -1, int offset_Y = -1)
		{
			// Locks again on its own, so it is also covered when called from the Resizing and
			// Resized handlers, which take no lock themselves.
			lock (_sync)
			{
				if (_bufferToWrite.Length > 0)
				{
					_console.dirtyFlag = true;
					// When both offsets are given the text goes through WriteRefresh at that
					// position; if either is -1 it goes through Write at the cursor.
					if (offset_X == -1 || offset_Y == -1 )
					{
						_console.Write(_bufferToWrite.ToString(), bIsBackSpaceFromKeyboard, attribute);
					}
					else
					{
						_console.WriteRefresh(_bufferToWrite.ToString(), bIsBackSpaceFromKeyboard, offset_X, offset_Y, attribute);
					}
					_bufferToWrite.Length = 0;
					// The console has applied wrapping and control characters, so its real column
					// replaces the count kept while buffering.
					_virtualCursorLeft = _console.RealCursorLeft;
				}

				_carriageReturnReceived = false;
			}
		}

		public char GetCell(int column, int row)
		{
			return _console.GetCell(column, row);
		}

		public int GetAttr(int column, int row)
		{
			return _console.GetAttr(column, row);
		}

		public void SetAttr(int column, int row, int attr)
		{
			_console.SetAttr(column, row, attr);
		}

		public int CheckCoords(int column, int row)
		{
			return _console.CheckCoords(column, row);
		}

		/// <summary>
		/// No-op hooks in this class; a derived class can override them to follow the current line,
		/// each character and the boundaries of wrapped operations.
		/// </summary>
		protected virtual void UpdateCurrentLine() { }

		protected virtual void UpdateCurrentChar(char c) { }

		/// <summary>
		/// Once call to Writes() may contain more lines - last (unfinished) line cleanup
		/// </summary>
		protected virtual void ClearReceivedLineBuffer()
		{
		}

		protected virtual void BeforeInnerMethod() { }

		protected virtual void AfterInnerMethod() { }

		protected virtual void AfterResize() { }

		/// <summary>
		/// The characters that force a flush in Write, or for '\r' a deferred one; any other
		/// character is buffered and counted as one column.
		/// </summary>
		static bool IsSpecialCharacter(char c)
		{
			switch (c)
			{
				case '\a':
				case '\b':
				case '\t':
				case '\n':
				case '\r':
				case '\x7f':
					return true;

				default:
					return false;
			}
		}
		public void FlushEvents()
		{
			// Fast path without the lock; the flag is then read and cleared under the lock, and
			// the window is called outside it.
			if (!_updateScrollBar)
				return;

			bool updateScrollBar;
			lock (_updateScrollBarSync)
			{
				updateScrollBar = _updateScrollBar;
				_updateScrollBar = false;
			}

			if (updateScrollBar)
				_window.OnUpdateScrollBar();

		}

		private object _updateScrollBarSync;
		private bool _updateScrollBar;

		void IConsoleWindow.OnUpdateScrollBar()
		{
			// The console reports scroll-bar changes here because this object is its window; the
			// request is only recorded, and FlushEvents delivers it once however many arrive.
			lock (_updateScrollBarSync)
				_updateScrollBar = true;
		}

		public void DisplayActivity()
		{
			// Forwards to the previous window; activity reports from the console itself stop at
			// the empty handler below.
			_window.OnDisplayActivity();
		}

		void IConsoleWindow.OnDisplayActivity()
		{
		}

		void IConsoleWindow.GetCursorColor(ref int foreground, ref int background)
		{
			_window.GetCursorColor(ref foreground, ref background);
		}

		void IConsole.RemoteCommand(ActionRequestEventArgs args)
		{
			_window.OnRemoteCommand(args);
		}

		void IConsoleWindow.OnRemoteCommand(ActionRequestEventArgs args)
		{
		}


		MouseTracking IConsole.MouseTracking
		{
			get { return _console.MouseTracking; }
			set
			{
				// The previous window is told only when the mode actually changes.
				if (_console.MouseTracking == value)
					return;

				_console.MouseTracking = value;
				_window.OnMouseTrackingChange();
			}
		}

		void IConsoleWindow.OnMouseTrackingChange()
		{
		}

	}
}
