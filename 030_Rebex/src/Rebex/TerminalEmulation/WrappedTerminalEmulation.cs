/*
 * Holds characters written to a ScreenEmulation in a buffer and passes them on in one Write when a
 * control character, a full line or another screen operation needs the real state. It shares the
 * emulation's SyncRoot lock, and every mutating call writes pending characters before acting. It
 * also replaces the emulation's callbacks with itself. Screen-changed notifications only set a
 * flag that HandleScreenChanged or FlushChanges later raises once on the original callbacks.
 * Cursor-moved and action requests are forwarded. The emulation's own scrolled and inherit-mode
 * notifications are dropped. Empty virtual X hooks mark points where subclasses can react to
 * flushes, line feeds, wrapping and cursor moves.
 */
using System;
using System.Text;
#pragma warning disable 0419, 1574
#nullable enable
// ReSharper disable InconsistentNaming
namespace Rebex.TerminalEmulation
{
	/// <summary>
	/// Wraps a screen emulation and passes written characters on to it in batches.
	/// </summary>
	internal class WrappedTerminalEmulation : ITerminalScreen, ITerminalCallbacks
	{
		private readonly ScreenEmulation _emulation;
		/// <summary>
		/// Callbacks the emulation had before this wrapper replaced them; outward notifications go
		/// here.
		/// </summary>
		private readonly ITerminalCallbacks _callbacks;
		private readonly object _lock;
		/// <summary>
		/// Characters written but not yet passed to the emulation.
		/// </summary>
		private StringBuilder? _line;
		/// <summary>
		/// Column the cursor will reach once _line is written: the emulation's column plus
		/// printable characters buffered since the last flush.
		/// </summary>
		private int _cursorCol;
		/// <summary>
		/// True after a buffered CR, so the next character is written together with it.
		/// </summary>
		private bool _waitForNewLine;

		public WrappedTerminalEmulation(ScreenEmulation emulation)
		{
			_emulation = emulation;
			// One lock for wrapper and emulation; Monitor is reentrant, so XFlushInternal can lock
			// again inside callers already holding it.
			_lock = _emulation.SyncRoot;
			// The old callbacks are captured before this wrapper installs itself, so outward
			// notifications still reach them.
			_callbacks = _emulation.Callbacks;
			_emulation.Callbacks = this;

			_line = new StringBuilder();

			_cursorCol = _emulation.CursorCol;

			_waitForNewLine = false;

			// adjust to changes made externally
			_emulation.ScreenSizeChanged += LOnScreenSizeChanged;
			_emulation.ScreenScrolled += LOnScreenScrolled;

			_internalFlag = new object();
		}

		#region ITerminalScreen interface

		int ITerminalScreen.ScreenBottom
		{
			get => _emulation.ScreenBottom;
			set
			{
				bool lockTaken = false;
				try
				{
					System.Threading.Monitor.Enter(_lock, ref lockTaken);
					// Pending characters are written first so they land under the old setting, as
					// they would without buffering.
					XFlushInternal();
					_emulation.ScreenBottom = value;
				}
				finally
				{
					if (lockTaken)
						System.Threading.Monitor.Exit(_lock);
				}
			}
		}

		int ITerminalScreen.ScreenTop
		{
			get => _emulation.ScreenTop;
			set
			{
				bool lockTaken = false;
				try
				{
					System.Threading.Monitor.Enter(_lock, ref lockTaken);
					XFlushInternal();
					_emulation.ScreenTop = value;
				}
				finally
				{
					if (lockTaken)
						System.Threading.Monitor.Exit(_lock);
				}
			}
		}

		ConsoleUnderline ITerminalScreen.CursorUnderline
		{
			get => _emulation.CursorUnderline;
			set
			{
				bool lockTaken = false;
				try
				{
					System.Threading.Monitor.Enter(_lock, ref lockTaken);
					XFlushInternal();
					_emulation.CursorUnderline = value;
				}
				finally
				{
					if (lockTaken)
						System.Threading.Monitor.Exit(_lock);
				}
			}
		}

		TerminalDisplayMode ITerminalScreen.DisplayMode
		{
			get => _emulation.DisplayMode;
			set
			{
				bool lockTaken = false;
				try
				{
					System.Threading.Monitor.Enter(_lock, ref lockTaken);
					XFlushInternal();
					_emulation.DisplayMode = value;
				}
				finally
				{
					if (lockTaken)
						System.Threading.Monitor.Exit(_lock);
				}
			}
		}

		XtermOptions ITerminalScreen.XtermOptions => _emulation.XtermOptions;

		public CharacterSet Charset
		{
			get => _emulation.Charset;
			set
			{
				bool lockTaken = false;
				try
				{
					System.Threading.Monitor.Enter(_lock, ref lockTaken);
					XFlushInternal();
					_emulation.Charset = value;
				}
				finally
				{
					if (lockTaken)
						System.Threading.Monitor.Exit(_lock);
				}
			}
		}

		bool ITerminalScreen.InsertMode
		{
			get => _emulation.InsertMode;

			set
			{
				bool lockTaken = false;
				try
				{
					System.Threading.Monitor.Enter(_lock, ref lockTaken);
					XFlushInternal();

					_emulation.InsertMode = value;
				}
				finally
				{
					if (lockTaken)
						System.Threading.Monitor.Exit(_lock);
				}
			}
		}

		public bool DoNotStoreLines
		{
			get => _emulation.DoNotStoreLines;
			// Passed straight through, without the lock or a flush.
			set => _emulation.DoNotStoreLines = value;
		}

		public int ScreenWidth => _emulation.ScreenWidth;

		public int ScreenHeight => _emulation.ScreenHeight;

		int ITerminalScreen.CursorCol
		{
			get
			{
				bool lockTaken = false;
				int result;
				try
				{
					System.Threading.Monitor.Enter(_lock, ref lockTaken);

					// A buffered CR has not moved the emulation's cursor yet, so the line is
					// written and the column resynced first. Otherwise _cursorCol already counts
					// buffered printable characters.
					if (_waitForNewLine)
					{
						XFlushInternal();
						XDoFlushInternal();
					}

					result = _cursorCol;
				}
				finally
				{
					if (lockTaken)
						System.Threading.Monitor.Exit(_lock);
				}

				return result;
			}
		}

		public int VisibleCursorCol
		{
			get
			{
				bool lockTaken = false;
				int result;
				try
				{
					System.Threading.Monitor.Enter(_lock, ref lockTaken);

					if (_waitForNewLine)
					{
						XFlushInternal();
						XDoFlushInternal();
					}

					// Clamped to the last column, e.g. width 80 and _cursorCol 80 report 79.
					result = Math.Min(_cursorCol, _emulation.ScreenWidth - 1);
				}
				finally
				{
					if (lockTaken)
						System.Threading.Monitor.Exit(_lock);
				}
				return result;
			}
		}

		public int CursorRow
		{
			get
			{
				bool lockTaken = false;
				int result;
				try
				{
					System.Threading.Monitor.Enter(_lock, ref lockTaken);
					if (_waitForNewLine)
					{
						XFlushInternal();
						XDoFlushInternal();
					}

					// Buffered printable characters never change the row, because reaching the
					// width forces a flush.
					result = _emulation.CursorRow;
				}
				finally
				{
					if (lockTaken)
						System.Threading.Monitor.Exit(_lock);
				}
				return result;
			}
		}

		int ITerminalScreen.ScreenScrollTop => _emulation.ScreenScrollTop;

		int ITerminalScreen.ScreenScrollBottom => _emulation.ScreenScrollBottom;

		private void LOnScreenSizeChanged(object? sender, EventArgs e)
		{
			// any change would destroy the consistency of the state
			XFlushInternal();
			// Lets a subclass redo wrapping for the new size after the buffer has gone out.
			XHandleWrappingInternal();
		}

		private void LOnScreenScrolled(object? sender, EventArgs e)
		{
			// The column is resynced without writing the buffer. Then the flush, cursor-moved and
			// scrolled hooks run in that order.
			_cursorCol = _emulation.CursorCol;

			XDoFlushInternal();
			XDoCursorMovedInternal();
			XDoScreenScrolledInternal();
		}

		public virtual void Write(char c)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(_lock, ref lockTaken);

				// The wrapping hook runs before the character joins the buffer.
				XHandleWrappingInternal();

				_line!.Append(c);
				if (XIsControlInternal(c))
				{
					if (c == '\r')
					{
						// A CR is held, e.g. "\r\n" is passed on as one Write when the LF arrives.
						_waitForNewLine = true;
					}
					else
					{
						XFlushInternal();
						XDoFlushInternal();
					}
				}
				else if (_waitForNewLine)
				{
					// Any character following a CR writes the buffer. This branch does not advance
					// _cursorCol; the flush resyncs it.
					XFlushInternal();
					XDoFlushInternal();
				}
				else
				{
					XCheckCharacterInternal(c);
					_cursorCol++;
					// For example, at column 78 of 80, 'a' makes it 79 and 'b' makes it 80, which
					// writes "ab" and resyncs the column from the emulation.
					if (_cursorCol >= _emulation.ScreenWidth)
					{
						XFlushInternal();
						XDoFlushInternal();
					}
				}

				XDoCursorMovedInternal();

				// BS and DEL run the flush hook again. LF runs the line-feed hook and then the
				// flush hook, its second run in this call.
				switch (c)
				{
					case '\u0008': //bs
					case '\u007f': //del
						XDoFlushInternal();
						break;
					case '\n': //lf
						XDoLineFeedInternal();
						XDoFlushInternal();
						break;
				}
			}
			finally
			{
				if (lockTaken)
					System.Threading.Monitor.Exit(_lock);
			}
		}

		/// <summary>
		/// Scrolling passes through without the lock or a flush, so buffered characters are written
		/// after the scroll.
		/// </summary>
		public void ScrollDown()
		{
			_emulation.ScrollDown();
		}

		public void ScrollUp()
		{
			_emulation.ScrollUp();
		}

		public void MoveCursorDown()
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(_lock, ref lockTaken);
				XFlushInternal();
				_emulation.MoveCursorDown();
			}
			finally
			{
				if (lockTaken)
					System.Threading.Monitor.Exit(_lock);
			}
		}

		public void MoveCursorUp()
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(_lock, ref lockTaken);
				XFlushInternal();
				_emulation.MoveCursorUp();
			}
			finally
			{
				if (lockTaken)
					System.Threading.Monitor.Exit(_lock);
			}
		}

		public void MoveCursorTo(int row, int col)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(_lock, ref lockTaken);
				XFlushInternal();
				XHandleWrappingInternal();

				_emulation.MoveCursorTo(row, col);
				// The column is taken from the emulation because the move may have been clamped
				// there.
				_cursorCol = _emulation.CursorCol;
				XDoFlushInternal();
				XDoCursorMovedInternal();
			}
			finally
			{
				if (lockTaken)
					System.Threading.Monitor.Exit(_lock);
			}
		}

		public void EraseArea(int top, int left, int bottom, int right)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(_lock, ref lockTaken);
				XFlushInternal();
				XHandleWrappingInternal();

				_emulation.EraseArea(top, left, bottom, right);
				XDoFlushInternal();
				XDoCursorMovedInternal();
			}
			finally
			{
				if (lockTaken)
					System.Threading.Monitor.Exit(_lock);
			}
		}

		public void FillArea(int top, int left, int bottom, int right, int character, int attributes)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(_lock, ref lockTaken);
				XFlushInternal();
				XHandleWrappingInternal();

				_emulation.FillArea(top, left, bottom, right, character, attributes);
				XDoFlushInternal();
				XDoCursorMovedInternal();
			}
			finally
			{
				if (lockTaken)
					System.Threading.Monitor.Exit(_lock);
			}
		}

		public void EraseInLine(LineErase eraseType)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(_lock, ref lockTaken);
				XFlushInternal();
				XHandleWrappingInternal();

				_emulation.EraseInLine(eraseType);
				XDoFlushInternal();
				XDoCursorMovedInternal();
			}
			finally
			{
				if (lockTaken)
					System.Threading.Monitor.Exit(_lock);
			}
		}

		public void SetXtermOptions(XtermOptions options, bool enable)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(_lock, ref lockTaken);
				XFlushInternal();
				XHandleWrappingInternal();

				_emulation.SetXtermOptions(options, enable);
				_cursorCol = _emulation.CursorCol;
				XDoFlushInternal();
				XDoCursorMovedInternal();
			}
			finally
			{
				if (lockTaken)
					System.Threading.Monitor.Exit(_lock);
			}
		}

		public void EraseInDisplay(DisplayErase eraseType)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(_lock, ref lockTaken);
				XFlushInternal();
				XHandleWrappingInternal();

				_emulation.EraseInDisplay(eraseType);
				XDoCursorMovedInternal();
			}
			finally
			{
				if (lockTaken)
					System.Threading.Monitor.Exit(_lock);
			}
		}

		void ITerminalScreen.Scroll(int top, int bottom)
		{
			_emulation.Scroll(top, bottom);
		}

		#endregion ITerminalScreen interface

		/// <summary>
		/// Writes pending characters, which may mark a screen change, then raises that change at
		/// most once.
		/// </summary>
		public void FlushChanges()
		{
			XFlushInternal();
			HandleScreenChanged();
		}

		/// <summary>
		/// Writes the pending characters to the underlying emulation.
		/// </summary>
		private void XFlushInternal()
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(_lock, ref lockTaken);

				// An empty buffer writes nothing, but a pending CR wait is still cleared.
				if (_line!.Length > 0)
				{
					_emulation.Write(_line.ToString());
					_line.Length = 0;
					// The emulation's cursor after the write replaces the predicted column,
					// covering wraps and control characters.
					_cursorCol = _emulation.CursorCol;
				}

				_waitForNewLine = false;
			}
			finally
			{
				if (lockTaken)
					System.Threading.Monitor.Exit(_lock);
			}
		}

		/// <summary>
		/// Empty hooks for subclasses; this class calls them at fixed points and expects no result.
		/// </summary>
		protected virtual void XDoFlushInternal()
		{
		}

		protected virtual void XCheckCharacterInternal(char c)
		{
		}

		protected virtual void XDoLineFeedInternal()
		{
		}

		protected virtual void XHandleWrappingInternal()
		{
		}

		protected virtual void XDoCursorMovedInternal()
		{
		}

		protected virtual void XDoScreenScrolledInternal()
		{
		}

		/// <summary>
		/// Any other character, including other C0 codes, takes the printable path in Write and
		/// advances the tracked column.
		/// </summary>
		private static bool XIsControlInternal(char c)
		{
			switch (c)
			{
				case '\u0007': //BEL
				case '\u0008': //BS
				case '\u0009': //HT
				case '\u000A': //LF
				case '\u000D': //CR
				case '\u007F': //DEL
					return true;
			}

			return false;
		}

		#region ITerminalCallbacks Interface

		// The flag is stored instead of raising the event directly,
		// since the notification can come from any thread.
		private bool _waitingEvent;
		/// <summary>
		/// Separate lock for _waitingEvent only, so notifications can be recorded without taking
		/// the emulation lock.
		/// </summary>
		readonly object _internalFlag;

		/// <summary>
		/// Raises a pending screen-changed notification, outside the emulation lock.
		/// </summary>
		public void HandleScreenChanged()
		{
			// A quick unlocked check skips the lock when nothing is pending; the locked
			// test-and-clear below decides.
			if (!_waitingEvent) return;

			bool isWaiting;
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(_internalFlag, ref lockTaken);
				isWaiting = _waitingEvent;
				_waitingEvent = false;
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(_internalFlag);
				}
			}

			// Raised outside both locks, so handlers can call back into the emulation. Several
			// changes since the last call give one event.
			if (isWaiting) _callbacks.RaiseScreenChanged();
		}

		/// <summary>
		/// Only marks the notification as pending.
		/// </summary>
		void ITerminalCallbacks.RaiseScreenChanged()
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(_internalFlag, ref lockTaken);
				_waitingEvent = true;
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(_internalFlag);
				}
			}
		}

		public void HandleScreenScrolled()
		{
			_callbacks.RaiseScreenScrolled();
		}

		/// <summary>
		/// The emulation's own scroll notifications are dropped; they go outward only through
		/// HandleScreenScrolled.
		/// </summary>
		void ITerminalCallbacks.RaiseScreenScrolled()
		{
		}

		void ITerminalCallbacks.RaiseCursorMoved(ref int x, ref int y, bool lineWasShortened, out CursorStyle style)
		{
			// Cursor moves are forwarded at once, so the original callbacks can adjust the
			// position and pick the style.
			_callbacks.RaiseCursorMoved(ref x, ref y, lineWasShortened, out style);
		}

		void ITerminalScreen.RaiseActionRequest(ActionRequestEventArgs e)
		{
			_callbacks.RaiseActionRequest(e);
		}

		void ITerminalCallbacks.RaiseActionRequest(ActionRequestEventArgs e)
		{
		}

		AttributeInheritMode ITerminalScreen.InheritMode
		{
			get => _emulation.InheritMode;
			set
			{
				// Setting the current value raises nothing; any other value is applied and
				// reported on the original callbacks.
				if (_emulation.InheritMode == value)
					return;

				_emulation.InheritMode = value;

				_callbacks.RaiseInheritModeChanged();
			}
		}

		void ITerminalCallbacks.RaiseInheritModeChanged()
		{
		}

		#endregion ITerminalCallbacks Interface
	}
}
