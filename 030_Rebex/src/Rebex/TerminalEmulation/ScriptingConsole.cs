/*
 * Adds script bookkeeping on top of a BufferingConsole that writes to an ITerminalConsole. It
 * records every character received since the last buffer clear, keeps a copy of the cursor row,
 * and raises CharWritten for the duration of each write so that script events evaluated meanwhile
 * can see it.
 */
using System.Text;
using Rebex.IO;

namespace Rebex.TerminalEmulation
{
	internal class ScriptingConsole : BufferingConsole, IConsole
	{
		private bool _charWritten;

		private int _cursorLeft;
		private int _cursorTop;

		private StringBuilder _receivedLine;
		private StringBuilder _currentLine;

		private readonly ITerminalConsole _console;

		private readonly object _sync;

		public string CurrentLine
		{
			get { return _currentLine.ToString(); }
		}

		public string ReceivedLine
		{
			get { return _receivedLine.ToString(); }
		}

		// Read only, do not write.
		public bool CharWritten
		{
			get { return _charWritten; }
		}

		public ScriptingConsole( ITerminalConsole console )
			: base( console )
		{
			_receivedLine = new StringBuilder();
			_currentLine = new StringBuilder();
			_console = console;
			// Write and GetLineText lock on the console's SyncRoot, so they share one lock with
			// the wrapped console.
			_sync = _console.SyncRoot;

			UpdateCurrentLine();

			InitializeReceivedLine();
		}


		private void SaveCursorPosition()
		{
			_cursorLeft = _console.RealCursorLeft;
			_cursorTop = _console.CursorTop;
		}

		public override void Write( char c, bool bIsBackSpaceFromKeyboard )
		{
			lock ( _sync )
			{
				// CharWritten is true only while base.Write runs, and it is reset before the lock
				// is released.
				_charWritten = true;

				// received char
				_receivedLine.Append( c );

				// writes to console
				base.Write( c, bIsBackSpaceFromKeyboard );

				_charWritten = false;
			}
		}

		public void InitializeReceivedLine()
		{
			ClearReceivedLineBuffer();
		}

		protected override void BeforeInnerMethod()
		{
			SaveCursorPosition();
		}

		protected override void ClearReceivedLineBuffer()
		{
			_receivedLine.Length = 0;
		}

		// Copies received line into internal stringbuilder.
		protected override void UpdateCurrentLine()
		{
			_currentLine.Length = 0;
			_console.CopyLineTo( CursorTop, 0, Width, _currentLine );
		}

		/// <summary>
		/// Keeps the cached cursor row in step with single-character writes, so GetLineText can
		/// return that row without copying it from the console.
		/// </summary>
		protected override void UpdateCurrentChar( char c )
		{
			_currentLine[ CursorLeft ] = c;
		}

		// Gets text of a line
		public string GetLineText( int row, int column, int length )
		{
			lock ( _sync )
			{
				// return received line
				if ( row == CursorTop )
					return _currentLine.ToString( column, length );
				else // copies atributes and chars to local StringBuilder
				{
					StringBuilder temp = new StringBuilder();
					_console.CopyLineTo( row, column, length, temp );
					return temp.ToString();
				}
			}
		}

		public void LockCanvas()
		{
			_console.LockCanvas();
		}

		public void UnlockCanvas()
		{
			_console.UnlockCanvas();
		}
	}
}
