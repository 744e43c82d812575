/*
 * Mirrors a tree of ScriptEvent conditions as ScriptEventMeta nodes and decides, on each Evaluate
 * call, whether the tree matches the terminal's current state. And, Or and Not nodes create their
 * children lazily through First and Second and combine the children's results. All nodes share one
 * ScriptInfo, which supplies the console, the prompt regex, the timing values and the ScriptMatch
 * that collects results. TextOnScreen and TextInRegion nodes keep their own copy of the watched
 * rows, read from the console in the constructor and updated by UpdateChar as characters arrive,
 * so Evaluate can search them without rereading the screen. Each evaluated node either adds itself
 * to or removes itself from the shared match list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Drawing;
using Rebex.IO;

namespace Rebex.TerminalEmulation
{
	// Initializes every script event to ScriptInfo and evaluates them.
	internal class ScriptEventMeta
	{
		/// <summary>
		/// Marks "no character written yet". No region starting at non-negative coordinates
		/// contains (-1,-1), so GetRegionLastWrittenLine returns null until UpdateChar records a
		/// real position.
		/// </summary>
		readonly Point CharNotWritten;

		private ScriptInfo _scriptInfo;

		/// <summary>
		/// One StringBuilder per region row, allocated only for TextOnScreen and TextInRegion. It
		/// stays null for every other kind, and UpdateChar relies on that to skip them.
		/// </summary>
		private StringBuilder[] _regionText;
		/// <summary>
		/// The event's region in screen coordinates. It stays an empty rectangle when RegionSize is
		/// empty.
		/// </summary>
		private Rectangle _scriptEventRegion;
		/// <summary>
		/// The whole-screen rectangle, set only for position, region and cursor events. A zero size
		/// marks all other kinds.
		/// </summary>
		private Rectangle _screenRegion;

		private Point _writtenCharPosition;
		/// <summary>
		/// True until the first region evaluation, which scans every row. Later evaluations look
		/// only at the row of the last written character.
		/// </summary>
		private bool _regionInitCheck;

		private ScriptEventMeta _first;
		private ScriptEventMeta _second;
		/// <summary>
		/// The stored result for leaf events. And, Or and Not compute theirs from their children
		/// instead.
		/// </summary>
		private bool _isMatch;

		/// <summary>
		/// Position of last written character.
		/// </summary>
		public int WrittenCharRow
		{
			get { return _writtenCharPosition.Y; }
		}

		/// <summary>
		/// ScriptEvent object containing user's settings.
		/// </summary>
		public ScriptEvent Data { get; private set; }

		public ScriptEventId Id
		{
			get { return Data.Id; }
		}

		// [ScriptingConsole].
		private ScriptingConsole Console
		{
			get { return _scriptInfo.Console; }
		}

		/// <summary>
		/// Created on first access and cached, so the same child node and its region text persist
		/// across evaluations. It is null when the event has no first child.
		/// </summary>
		public ScriptEventMeta First
		{
			get
			{
				if ( _first == null && Data.First != null )
					_first = new ScriptEventMeta( Data.First, _scriptInfo );
				return _first;
			}
		}

		public ScriptEventMeta Second
		{
			get
			{
				if ( _second == null && Data.Second != null )
					_second = new ScriptEventMeta( Data.Second, _scriptInfo );
				return _second;
			}
		}

		// evaluates operations ScriptEventId.And and ScriptEventId.Or
		public bool IsMatch
		{
			// For leaves, this class only ever sets the value to true, so ReceivedText,
			// ReceivedRegex and AnyText stay matched once they have matched.
			get
			{
				switch ( Data.Id )
				{
					case ScriptEventId.And:
						return First.IsMatch & Second.IsMatch;

					case ScriptEventId.Or:
						return First.IsMatch | Second.IsMatch;

					case ScriptEventId.Not:
						return !First.IsMatch;

					default:
						return _isMatch;
				}
			}
			set
			{
				switch ( Data.Id )
				{
					case ScriptEventId.And:
					case ScriptEventId.Not:
					case ScriptEventId.Or:
						throw new InvalidOperationException( "Cannot set IsMatch on operation ScriptEvent." );
					default:
						_isMatch = value;
						break;
				}
			}
		}

		/// <summary>
		/// For TextOnScreen this also writes the console size into scriptEvent.RegionSize, so the
		/// caller's ScriptEvent object is changed. The console must already have its size, because
		/// the region rows are read from it here.
		/// </summary>
		public ScriptEventMeta( ScriptEvent scriptEvent, ScriptInfo scriptInfo )
		{
			Data = scriptEvent;
			_scriptInfo = scriptInfo;

			CharNotWritten = new Point( -1, -1 );
			_writtenCharPosition = CharNotWritten;
			_regionInitCheck = true;

			switch ( Id )
			{
				case ScriptEventId.TextOnScreen:
					_regionText = new StringBuilder[ Console.Height ];
					FillRegionText( 0, new Point( 0, 0 ), Console.Width );
					scriptEvent.RegionSize = new Size( Console.Width, Console.Height );
					break;

				case ScriptEventId.TextInRegion:
					_regionText = new StringBuilder[ Data.RegionSize.Height ];
					FillRegionText( 0, Data.Position, Data.RegionSize.Width );
					break;
			}

			switch ( Id )
			{
				case ScriptEventId.TextAtPosition:
				case ScriptEventId.TextOnScreen:
				case ScriptEventId.TextInRegion:
				case ScriptEventId.CursorAtPosition:
				case ScriptEventId.CursorInArea:
					_screenRegion = new Rectangle( 0, 0, Console.Width, Console.Height );
					break;
			}

			// For TextOnScreen this uses the size written just above, giving a region of Position
			// plus the whole console size.
			if ( scriptEvent.RegionSize != Size.Empty )
				_scriptEventRegion = new Rectangle( scriptEvent.Position.X, scriptEvent.Position.Y, scriptEvent.RegionSize.Width, scriptEvent.RegionSize.Height );
		}


		/// <summary>
		/// Only events whose constructor set _screenRegion get past the first check. For
		/// TextOnScreen the cached rows are resized in place. For example, growing from 80 to 100
		/// columns appends 20 spaces to each kept row, shrinking to 60 columns removes columns 60
		/// to 79, and rows added at the bottom are read fresh from the console.
		/// </summary>
		public void UpdateScreenSizeRegion( Size screenSize )
		{
			// 'Eval' wasn't called yet
			if ( _screenRegion.Width == 0 || _screenRegion.Height == 0 )
				return;

			if ( Id == ScriptEventId.TextOnScreen )
			{
				StringBuilder[] _oldCannvasData = _regionText;
				int _oldWidth = _oldCannvasData[ 0 ].Length;

				// row was added/deleted
				if ( screenSize.Height != _regionText.Length )
				{
					_regionText = new StringBuilder[ screenSize.Height ];
					// Copies row references, so the kept rows are the same StringBuilder objects
					// that the width loop below edits.
					Array.Copy( _oldCannvasData, _regionText, Math.Min( _oldCannvasData.Length, _regionText.Length ) );
				}

				// update to new width (new chars = " ")
				int widthDiff = Math.Abs( screenSize.Width - _oldWidth );
				// Iterates only rows present in both the old and the new array.
				for ( int i = 0; i < Math.Min( _oldCannvasData.Length, _regionText.Length ); i++ )
				{
					if ( _oldWidth < screenSize.Width )
						_regionText[ i ].Append( "".PadRight( widthDiff, ' ' ) );
					else if ( _oldWidth > screenSize.Width )
						_regionText[ i ].Remove( screenSize.Width, widthDiff );
				}

				// fill blank rows with spaces
				if ( _regionText.Length > _oldCannvasData.Length )
					FillRegionText( _oldCannvasData.Length, new Point( 0, 0 ), Console.Width );
			}

			// Uses the console's current size, not the screenSize argument.
			_screenRegion = new Rectangle( 0, 0, Console.Width, Console.Height );
		}

		// Updates StringBuilder array from specific regionPosition (column and row)
		private void FillRegionText( int startIndex, Point regionPosition, int regionLength )
		{
			// Array row i comes from console row regionPosition.Y + i, starting at column
			// regionPosition.X, and holds regionLength characters.
			for ( int i = startIndex; i < _regionText.Length; i++ )
			{
				string str = Console.GetLineText( regionPosition.Y + i, regionPosition.X, regionLength );
				_regionText[ i ] = new StringBuilder( str );
			}
		}

		/// <summary>
		/// Composite nodes pass the character on to their children, and leaves with region text
		/// overwrite one cached character. The position is recorded before the region check, so a
		/// write outside the region makes GetRegionLastWrittenLine return null.
		/// </summary>
		public void UpdateChar( char c, int row, int column )
		{
			switch ( Data.Id )
			{
				case ScriptEventId.And:
				case ScriptEventId.Or:
					First.UpdateChar( c, row, column );
					Second.UpdateChar( c, row, column );
					break;

				case ScriptEventId.Not:
					First.UpdateChar( c, row, column );
					break;

				default:
					if ( _regionText == null )
						return;

					_writtenCharPosition = new Point( column, row );

					if ( _scriptEventRegion.Contains( _writtenCharPosition ) == false )
						return;

					// Converts screen coordinates to region coordinates. With the region at
					// (10,5), a character at column 12, row 7 replaces index 2 of region row 2.
					int startPos = column - Data.Position.X;
					_regionText[ row - Data.Position.Y ].Remove( startPos, 1 ).Insert( startPos, c );
					break;
			}
			
		}

		public string GetRegionLastWrittenLine()
		{
			if ( _scriptEventRegion.Contains( _writtenCharPosition ) == false )
				return null;

			return _regionText[ _writtenCharPosition.Y - Data.Position.Y ].ToString();
		}
		public string[] GetRegionText()
		{
			string[] _data = new string[ _regionText.Length ];
			for ( int i = 0; i < _regionText.Length; i++ )
				_data[ i ] = _regionText[ i ].ToString();
			return _data;
		}

		// Sets ScriptEventMeta.IsMatch to true when if they've got same ScriptEventId.
		public bool EvaluateEventId( ScriptEventId expectedId )
		{
			if ( Id == expectedId )
			{
				IsMatch = true;
				return true;
			}

			if ( First == null )
				return false;

			bool _matchResult = First.EvaluateEventId( expectedId );
			if ( Second != null )
				_matchResult |= Second.EvaluateEventId( expectedId );

			return _matchResult;
		}

		// Evaluates all ScriptEvent operations and texts
		public bool Evaluate()
		{
			// Stays (-1,-1) when the event has no screen position to report, and is passed to
			// AddMatch unchanged.
			Point writtenCharStartPosition = new Point( -1, -1 );

			Match m = null;
			bool _isTextMatch = false;

			switch ( Id )
			{
				case ScriptEventId.And:
					// & and | do not short-circuit, so both subtrees are evaluated and each one
					// updates its own entry in the shared match list.
					_isTextMatch = First.Evaluate() & Second.Evaluate();
					break;

				case ScriptEventId.Or:
					_isTextMatch = First.Evaluate() | Second.Evaluate();
					break;

				case ScriptEventId.Not:
					_isTextMatch = !First.Evaluate();
					break;
 
				case ScriptEventId.ReceivedText: // and regex
				case ScriptEventId.ReceivedRegex:
					{
						// These events latch: the line is tested only while IsMatch is false, and
						// the start position is computed only on the evaluation where the match
						// first appears. For example, with the cursor at column 15 after receiving
						// "ok$", the start column is 12.
						bool _wasMatch = IsMatch;
						if ( IsMatch == false )
							MatchLine( Console.ReceivedLine, out m );						

						_isTextMatch = IsMatch;
						
						if ( _isTextMatch && _wasMatch == false )
						{
							if ( Id == ScriptEventId.ReceivedText )
								writtenCharStartPosition = new Point( Console.CursorLeft - Data.Text.Length, Console.CursorTop );
							else if ( m != null )
								writtenCharStartPosition = new Point( Console.CursorLeft - m.Length, Console.CursorTop );
						}
					}
					break;

				case ScriptEventId.Prompt:
					// Not latched: the prompt is tested again on every evaluation, and IsPrompt
					// follows the latest result.
					_isTextMatch = MatchLine( Console.ReceivedLine, out m );
					_scriptInfo.Match.IsPrompt = _isTextMatch;

					if ( _isTextMatch )
						writtenCharStartPosition = new Point( Console.CursorLeft - m.Length, Console.CursorTop );
					break;

				case ScriptEventId.Line:
					_isTextMatch = Console.ReceivedLine.EndsWith( "\n" );
					_scriptInfo.Match.IsLine = _isTextMatch;
					break;

				case ScriptEventId.AnyText:
					// Latches: becomes true once any evaluation has run while a character was
					// being written.
					IsMatch |= Console.CharWritten;
					_isTextMatch = IsMatch;
					break;

				case ScriptEventId.Char:
					// True only while ScriptingConsole.Write is in progress, so the previous
					// column holds the character just written.
					_isTextMatch = Console.CharWritten;
					if ( _isTextMatch )
						writtenCharStartPosition = new Point( Console.CursorLeft - 1, Console.CursorTop );
					break;

				case ScriptEventId.TextOnCursorLine:
					_isTextMatch = MatchLine( Console.CurrentLine );
					if ( _isTextMatch )
						writtenCharStartPosition = new Point( Console.CursorLeft - Data.Text.Length, Console.CursorTop );
					break;

				case ScriptEventId.TextAtPosition:
					if ( CheckPosition() == false )
						return false;
					// Reads from the position to the end of the line. For example, column 70 on an
					// 80-column console gives 10 characters to test with StartsWith.
					_isTextMatch = TextAtPosition( Data.Position.Y, Data.Position.X ).StartsWith( Data.Text );
					if ( _isTextMatch )
						writtenCharStartPosition = new Point( Data.Position.X, Data.Position.Y );
					break;

				case ScriptEventId.TextOnScreen:
					// Resets the region to the current console size on every evaluation, then
					// shares the TextInRegion logic.
					Data.RegionSize = new Size( Console.Width, Console.Height );

					this._scriptEventRegion = new Rectangle( Data.Position.X, Data.Position.Y, Data.RegionSize.Width, Data.RegionSize.Height );
					goto case ScriptEventId.TextInRegion;

				case ScriptEventId.TextInRegion:
					if ( CheckPosition() == false )
						return false;
					
					if ( CheckRegion() == false )
						return false;

					// The first evaluation scans the whole cached region, which catches text
					// already on screen when the event was created.
					if ( _regionInitCheck )
					{
						string[] text = GetRegionText();
						for ( int i = 0; i < text.Length; i++ )
						{
							int x = text[ i ].IndexOf( Data.Text );
							if ( x >= 0 )
							{
								_isTextMatch = true;
								// Later rows overwrite earlier ones, so the last matching row is
								// reported. The region column is converted to a screen column.
								writtenCharStartPosition =
									new Point( Data.Position.X + x, Data.Position.Y + i );
							}
						}

						_regionInitCheck = false;
						break;
					}

					// Later evaluations search only the row of the last written character. With
					// the region at column 10 and the text found at index 4, the reported column
					// is 14.
					string lastLine = GetRegionLastWrittenLine();
					if ( lastLine == null )
						break;

					int index = lastLine.IndexOf( Data.Text );
					if ( index >= 0 )
					{
						_isTextMatch = true;
						writtenCharStartPosition =
							new Point( Data.Position.X + index, WrittenCharRow );
					}

					break;

				case ScriptEventId.CursorAtPosition:
					if ( CheckPosition() == false )
						return false;

					// A hidden cursor never matches, even when it is at the right position.
					if ( Console.CursorLeft == Data.Position.X && Console.CursorTop == Data.Position.Y && Console.CursorVisible )
						_isTextMatch = true;

					if ( _isTextMatch )
						writtenCharStartPosition = new Point( Console.CursorLeft, Console.CursorTop );

					break;

				case ScriptEventId.CursorInArea:
					if ( CheckPosition() == false )
						return false;

					if ( CheckRegion() == false )
						return false;

					Point curPos = new Point( Console.CursorLeft, Console.CursorTop );
					if ( _scriptEventRegion.Contains( curPos ) && Console.CursorVisible )
						_isTextMatch = true;

					if ( _isTextMatch )
						writtenCharStartPosition = curPos;

					break;

				case ScriptEventId.Delay:
					// Delay compares against ScriptInfo.ElapsedDelay. Duration compares against
					// the milliseconds since ScriptInfo.ProcessStartedAt, measured with
					// Environment.TickCount.
					_isTextMatch = Data.Miliseconds <= _scriptInfo.ElapsedDelay;
					break;

				case ScriptEventId.Duration:
					_isTextMatch = Data.Miliseconds <= ( Environment.TickCount - _scriptInfo.ProcessStartedAt );
					break;

				default:
					_isTextMatch = IsMatch;
					break;
			}

			// NoReport only stops the match from being added. A failed event is still removed from
			// the match list.
			bool _report = ( Data.Options & ScriptEventOptions.NoReport ) == 0;
			if ( _isTextMatch && _report )
				_scriptInfo.Match.AddMatch( Data, writtenCharStartPosition, m );
			else if ( _isTextMatch == false )
				_scriptInfo.Match.RemoveMatch( Data );

			return _isTextMatch;
		}
		private bool CheckRegion()
		{
			// The event's region must lie wholly inside the current screen.
			return _screenRegion.Contains( _scriptEventRegion ) || _scriptEventRegion.Equals( _screenRegion );
		}
		private bool CheckPosition()
		{
			return _screenRegion.Contains( Data.Position );
		}

		// Matches line without outputting matched string.
		private bool MatchLine( string line )
		{
			Match m;
			return MatchLine( line, out m );
		}
		/// <summary>
		/// Sets m only for Prompt and ReceivedRegex; for text events it stays null. Text and regex
		/// hits also set IsMatch, which is what latches ReceivedText and ReceivedRegex.
		/// </summary>
		private bool MatchLine( string line, out Match m )
		{
			m = null;
			switch ( Id )
			{
				// matches every prompt-like string (e.g. "user@server:~dir$ ")
				case ScriptEventId.Prompt:
					m = _scriptInfo.Prompt.Match( line );
					// A prompt found earlier in the line with more text after it is rejected.
					if ( m.Success && m.Index + m.Length == line.Length ) // prompt must be in the end of line
						return true;
					return false;

				// matches any Regex
				case ScriptEventId.ReceivedRegex:
					m = Data.Regex.Match( line );
					if ( m.Success )
					{
						IsMatch = true;
						return true;
					}
					else
						return false;

				// matches any string
				case ScriptEventId.ReceivedText:
				case ScriptEventId.TextOnCursorLine:
					if ( line.IndexOf( Data.Text ) >= 0 )
					{
						IsMatch = true;
						return true;
					}
					else
						return false;

			}

			return false;
		}

		// Gets string on specific X and Y coordinations from buffer
		private string TextAtPosition( int row, int column )
		{
			int length = Console.Width - column;
			return TextAtRegion( row, column, length );
		}
		private string TextAtRegion( int row, int column, int length )
		{
			return Console.GetLineText( row, column, length );
		}
	}
}
