/*
 * Holds the state shared by one scripted wait on the terminal: the console, the prompt regex, the
 * ScriptMatch that collects results, and the timing values that Delay and Duration events compare
 * against. The constructor validates the ScriptEvent tree against the console size and the prompt,
 * wraps it in ScriptEventMeta nodes, and gathers the distinct Delay and Duration times from the
 * tree. Callers can then ask GetNextDelayStop and GetNextDurationTimeStop how long to wait before
 * something may change. They call Evaluate or EvaluateEventId to run the tree and update Match.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;

namespace Rebex.TerminalEmulation
{
	internal class ScriptInfo
	{
		/// <summary>
		/// Returns true if any operation(s) and events have successfully matched console's text.
		/// </summary>
		public bool Success
		{
			get { return Match.Success; }
		}

		/// <summary>
		/// Detailed information of matched text.
		/// </summary>
		public ScriptMatch Match { get; private set; }

		/// <summary>
		/// Main container of all scripting operations and events.
		/// </summary>
		public ScriptEventMeta Events { get; private set; }

		/// <summary>
		/// Terminal's command prompt retrieved from session window title.
		/// </summary>
		public Regex Prompt { get; private set; }

		/// <summary>
		/// Reference to console buffering incoming text.
		/// </summary>
		public ScriptingConsole Console { get; private set; }

		/// <summary>
		/// Delay events read ElapsedDelay, and Duration events read ProcessStartedAt, which is an
		/// Environment.TickCount value. This class does not set either of them.
		/// </summary>
		public int ElapsedDelay { get; set; }
		public int ProcessStartedAt { get; set; }

		/// <summary>
		/// Maps each distinct Delay time to its next deadline in elapsed milliseconds, which is
		/// always a multiple of that time.
		/// </summary>
		private Dictionary<int, int> _delays;
		/// <summary>
		/// A snapshot of the keys of _delays, taken on the first GetNextDelayStop call. The loop
		/// there reads this fixed array while it rewrites the dictionary's values.
		/// </summary>
		private int[] _delayBaseTimes;

		/// <summary>
		/// Distinct Duration times, sorted in ascending order by the constructor.
		/// </summary>
		private List<int> _durationTimes;


		public ScriptInfo( ScriptEvent events, Regex prompt, ScriptingConsole console )
		{
			// Prompt and Console are set first because Validate reads them. Validation runs before
			// the nodes are built because their constructors read region rows from the console.
			Prompt = prompt;
			Console = console;

			Validate( events );
			Events = new ScriptEventMeta( events, this );
			Match = new ScriptMatch();

			_delays = new Dictionary<int, int>();
			_durationTimes = new List<int>();
			InitDelays( Events );
			InitReceiveTimes( Events );
			_durationTimes.Sort();
		}

		// Initializes 'Duration' time.
		void InitReceiveTimes( ScriptEventMeta events )
		{
			switch ( events.Id )
			{
				case ScriptEventId.And:
				case ScriptEventId.Or:
					InitReceiveTimes( events.First );
					InitReceiveTimes( events.Second );
					break;
				case ScriptEventId.Not:
					InitReceiveTimes( events.First );
					break;
				case ScriptEventId.Duration:
					if ( _durationTimes.Contains( events.Data.Miliseconds ) == false )
						_durationTimes.Add( events.Data.Miliseconds );
					break;
			}
		}

		// Initializes Delay's ScriptEvents
		private void InitDelays( ScriptEventMeta events )
		{
			switch ( events.Id )
			{
				case ScriptEventId.And:
				case ScriptEventId.Or:
					InitDelays( events.First );
					InitDelays( events.Second );
					break;
				case ScriptEventId.Not:
					InitDelays( events.First );
					break;
				case ScriptEventId.Delay:
					if ( !_delays.ContainsKey( events.Data.Miliseconds ) )
						_delays.Add( events.Data.Miliseconds, events.Data.Miliseconds );
					break;
			}
		}

		// Gets next 'Duration' time.
		public int GetNextDurationTimeStop( int elapsed )
		{
			// Returns the time left until the first duration not yet reached. For example, with
			// durations 1000 and 5000 and elapsed 1200, it returns 3800. Once all have passed it
			// waits at most 50 ms, and with no durations the wait is unlimited.
			for ( int i = 0; i < _durationTimes.Count; i++ )
			{
				if ( elapsed < _durationTimes[ i ] )
					return _durationTimes[ i ] - elapsed;
			}

			// checks for unlimited timeouts
			if ( _durationTimes.Count == 0 )
				return Int32.MaxValue;

			return Math.Min( 50, _durationTimes[0] );
		}

		// Gets nearest ScriptEvent Delay.
		public int GetNextDelayStop( int elapsed )
		{
			// Example with delays 300 and 500 at elapsed 700: the deadlines move to 900 and 1000,
			// so 200 is returned. With no delays the result is Int32.MaxValue minus elapsed.
			int _shortestInterval = Int32.MaxValue;

			if ( _delayBaseTimes == null )
			{
				_delayBaseTimes = new int[ _delays.Keys.Count ];
				_delays.Keys.CopyTo( _delayBaseTimes, 0 );
			}
			
			foreach ( var baseDelay in _delayBaseTimes )
			{
				UpdateDelay( baseDelay, elapsed );
				
				if ( _delays[baseDelay] < _shortestInterval )
					_shortestInterval = _delays[baseDelay];
			}

			return _shortestInterval - elapsed;
		}

		// Updates time of Delay's ScriptEvent
		private void UpdateDelay( int delay, int elapsed )
		{
			// First delay event
			if ( elapsed == 0 )
				_delays[ delay ] = delay;

			while ( _delays[delay] <= elapsed )
				_delays[ delay ] += delay;
		}

		/// <summary>
		/// Evaluates all ScriptEvent operations and texts.
		/// </summary>
		/// <returns>True when any(!) operations with events match received text.</returns>
		public bool Evaluate()
		{
			// Match.Success follows each run. On failure the prompt and line flags and all
			// collected matches are cleared, so they never describe a failed evaluation.
			bool _success = Events.Evaluate();
			Match.Success = _success;


			if ( _success == false )
			{
				Match.IsPrompt = false;
				Match.IsLine = false;
				Match.ClearMatches();
			}

			return _success;
		}

		public bool EvaluateEventId( ScriptEventId expectedId )
		{
			// Cheks if there is any instance of [ScriptEvent(ScriptEventId.Timeout)] or ClosedPrefix, 
			// so script will stop or set one of those flags. [Or] requires special call of [Evaluate]
			// if one of events inside [Or] has been set to true before.

			bool _res = Events.EvaluateEventId( expectedId );
			// No node has this id, so nothing is evaluated and the Match flags are left as they
			// were.
			if ( _res == false )
				return false;

			// The whole tree is evaluated again with the newly set leaf, and the result is stored
			// as IsTimeout or IsClosed.
			_res = Evaluate();

			switch ( expectedId )
			{
				case ScriptEventId.Timeout:
					Match.IsTimeout = _res;
					break;

				case ScriptEventId.Closed:
					Match.IsClosed = _res;
					break;
			}

			return _res;
		}


		// Validates all ScriptEvents.
		internal void Validate()
		{
			// Checks the current tree again against the console's present size and the prompt, and
			// throws TerminalException on the first rule that fails.
			Validate( Events.Data );
		}
		private void Validate( ScriptEvent e )
		{
			// Recurses through And, Or and Not. Any id not listed throws NotImplementedException,
			// so each new event kind needs a case here.
			switch ( e.Id )
			{
				case ScriptEventId.And:
				case ScriptEventId.Or:
					Validate( e.First );
					Validate( e.Second );
					break;

				case ScriptEventId.Not:
					Validate( e.First );
					break;

				case ScriptEventId.Prompt:
					if ( Prompt == null )
						throw new TerminalException( TerminalExceptionStatus.UnclassifiableError, "Cannot perform operation, please specify the Prompt property first." );
					break;

				case ScriptEventId.TextAtPosition:
					if ( e.Position.Y >= Console.Height || e.Position.X >= Console.Width || e.Position.Y < 0 || e.Position.X < 0 )
						throw new TerminalException( TerminalExceptionStatus.UnclassifiableError, "Position of the text is outside of bounds of terminal screen." );

					if ( e.Text == null || e.Text.Length == 0 )
						throw new TerminalException( TerminalExceptionStatus.UnclassifiableError, "Text must not be null or empty." );

					break;

				case ScriptEventId.TextInRegion:

					if ( e.Position.Y >= Console.Height || e.Position.X >= Console.Width || e.Position.Y < 0 || e.Position.X < 0 )
						throw new TerminalException( TerminalExceptionStatus.UnclassifiableError, "Position of the text is outside of bounds of terminal screen." );

					// For example, on an 80-column console a region starting at column 70 may be
					// at most 10 columns wide.
					if ( e.Position.X + e.RegionSize.Width > Console.Width )
						throw new TerminalException( TerminalExceptionStatus.UnclassifiableError, "Region exceeds the console width." );

					if ( e.Position.Y + e.RegionSize.Height > Console.Height )
						throw new TerminalException( TerminalExceptionStatus.UnclassifiableError, "Region exceeds the console height." );

					if ( e.Text == null || e.Text.Length == 0 )
						throw new TerminalException( TerminalExceptionStatus.UnclassifiableError, "Text must not be null or empty." );

					break;

				case ScriptEventId.CursorAtPosition:
					if ( e.Position.Y >= Console.Height || e.Position.X >= Console.Width || e.Position.Y < 0 || e.Position.X < 0 )
						throw new TerminalException( TerminalExceptionStatus.UnclassifiableError, "Position of the cursor is outside of bounds of terminal screen." );
					break;

				case ScriptEventId.CursorInArea:
					if ( e.Position.Y >= Console.Height || e.Position.X >= Console.Width || e.Position.Y < 0 || e.Position.X < 0 )
						throw new TerminalException( TerminalExceptionStatus.UnclassifiableError, "Position of the cursor is outside of bounds of terminal screen." );
					if ( e.Position.X + e.RegionSize.Width > Console.Width )
						throw new TerminalException( TerminalExceptionStatus.UnclassifiableError, "Region exceeds the console width." );
					if ( e.Position.Y + e.RegionSize.Height > Console.Height )
						throw new TerminalException( TerminalExceptionStatus.UnclassifiableError, "Region exceeds the console height." );
					break;

				case ScriptEventId.Delay:
					if ( e.Miliseconds <= 0 )
						throw new TerminalException( TerminalExceptionStatus.UnclassifiableError, "Delay must be greater than 0 miliseconds." );
					break;

				case ScriptEventId.Duration:
					if ( e.Miliseconds <= 0 )
						throw new TerminalException( TerminalExceptionStatus.UnclassifiableError, "Duration time must be greater than 0 miliseconds." );
					break;

				// text must be non-empty
				case ScriptEventId.ReceivedText:
				case ScriptEventId.TextOnScreen:
				case ScriptEventId.TextOnCursorLine:
					if ( e.Text == null || e.Text.Length == 0 )
						throw new TerminalException( TerminalExceptionStatus.UnclassifiableError, "Text must not be null or empty." );
					break;

				case ScriptEventId.ReceivedRegex:
					// The regex is rejected when it is null or when its pattern text is empty.
					if ( e.Regex == null || e.Regex.ToString().Length == 0 )
						throw new TerminalException( TerminalExceptionStatus.UnclassifiableError, "Regex must not be null or match empty string." );
					break;

				// no params specified
				case ScriptEventId.Timeout:
				case ScriptEventId.Line:
				case ScriptEventId.Char:
				case ScriptEventId.Closed:
				case ScriptEventId.AnyText:
					break;

				default:
					throw new NotImplementedException( string.Format( "Forgotten implementation of validate for '{0}' ScriptEvent.", e.Id ) );
			}
		}
	}
}
