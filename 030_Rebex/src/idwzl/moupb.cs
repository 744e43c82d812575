/*
 * Evaluates a tree of script conditions against a terminal screen and records the outcome in a
 * shared ScriptMatch. ScriptRuleHandler holds the screen, prompt regex, screen-bounds version and
 * timing values. It validates the whole event tree when built, collects sorted delay and duration
 * thresholds, and wraps the root event in a ScriptEventHandler. Each ScriptEventHandler creates
 * handlers for its Left and Right children on demand and evaluates its own operation kind,
 * reporting either a position and regex match or a failure to rule.Result. UpdateScreenBounds must
 * be called after the screen size changes so that each handler rebuilds its cached region on its
 * next Evaluate. Signal marks matching leaves before re-evaluating the tree.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Drawing;
using Rebex.TerminalEmulation;

namespace idwzl
{
	// Encapsulates ScriptEvent, used as ScriptHandler operation.
	internal class ScriptEventHandler
	{
		/// <summary>
		/// Owning rule handler, which supplies the screen, screen bounds, version, timing values
		/// and the shared result object.
		/// </summary>
		private ScriptRuleHandler rule;

		private ScriptEvent scriptEvent;
		public ScriptEvent Event
		{
			get { return scriptEvent; }
			private set { scriptEvent = value; }
		}

		public ecyqc Operation
		{
			get { return Event.abllv; }
		}

		private olziu Screen
		{
			get { return rule.Screen; }
		}

		/// <summary>
		/// Point reported when an operation succeeds without a single-line location, for example
		/// multi-line text.
		/// </summary>
		private static readonly Point NoPosition = new Point(-1, -1);

		/// <summary>
		/// Rows of the region where scripted operation applies.
		/// </summary>
		private uzbpp[] regionRows;

		/// <summary>
		/// Region where scripted operation applies.
		/// </summary>
		private Rectangle region;

		/// <summary>
		/// Version of the screen bounds, which was valid when region and regionRows values were updated last time.
		/// </summary>
		private int regionVersion;

		/// <summary>
		/// Indicates, if regions were changed from the last update.
		/// </summary>
		private bool regionChanged;

		/// <summary>
		/// Screen cell of the latest region match, kept between evaluations so the next search can
		/// recheck that row before scanning the whole region.
		/// </summary>
		private Point lastMatchPosition;

		private ScriptEventHandler left;
		/// <summary>
		/// Created on first access and cached; stays null when the event has no ylsml child, so
		/// leaf handlers never allocate children.
		/// </summary>
		public ScriptEventHandler Left
		{
			get {
				if (left == null && Event.ylsml != null)
				{
					left = new ScriptEventHandler(Event.ylsml, rule);
				}
				return left;
			}
		}

		private ScriptEventHandler right;
		/// <summary>
		/// Same lazy caching as Left, built from wcimf.
		/// </summary>
		public ScriptEventHandler Right
		{
			get
			{
				if (right == null && Event.wcimf != null)
				{
					right = new ScriptEventHandler(Event.wcimf, rule);
				}
				return right;
			}
		}

		private bool isMatch;
		/// <summary>
		/// If the operation was successful, this property do result of ScriptRule evaluation.
		/// </summary>
		public bool IsMatch
		{
			// Combinator kinds compute the value from their children on every read; only leaf
			// kinds store it in isMatch, where it persists across Evaluate calls.
			get 
			{
				switch (Event.abllv)
				{
					case ecyqc.zafhn: return Left.IsMatch & Right.IsMatch;
					case ecyqc.kiqgp: return Left.IsMatch | Right.IsMatch;
					case ecyqc.jbwul: return !Left.IsMatch;
					default: return isMatch;
				}
			}
			
			// Combinator values are derived, so assigning one throws instead of being silently
			// ignored.
			set
			{
				switch (Event.abllv)
				{
					case ecyqc.zafhn:
					case ecyqc.kiqgp:
					case ecyqc.jbwul:
						throw new InvalidOperationException("Cannot set IsMatch on operation ScriptEvent.");
					default:
						isMatch = value;
						break;
				}
			}
		}
		
		#region constructors

		public ScriptEventHandler(ScriptEvent scriptEvent, ScriptRuleHandler rule)
		{
			Event = scriptEvent;
			this.rule = rule;
		}

		#endregion

		/// <summary>
		/// Rebuilds the cached region only when rule.Version differs from the version last seen, so
		/// repeated evaluations on an unchanged screen reuse regionRows. regionVersion starts at 0
		/// and the rule's constructor raises Version to 1, so the first Evaluate always loads.
		/// uyyjy covers the whole screen; other events with a non-empty twwip get their rectangle
		/// clipped to the screen. regionChanged forces a full scan on the next region search.
		/// </summary>
		void UpdateRegion()
		{
			if (this.regionVersion != rule.Version)
			{
				this.regionVersion = rule.Version;
				this.regionChanged = true;
				if (Operation == ecyqc.uyyjy)
				{
					this.region = rule.ScreenBounds;
					AllocateRegionRows();
				}
				else if (Event.twwip != Size.Empty)
				{
					region = new Rectangle(Event.zdtyh.X, Event.zdtyh.Y, Event.twwip.Width, Event.twwip.Height);
					// Example: zdtyh (70,20) with twwip 20x10 on an 80x24 screen gives
					// (70,20,20,10), which is clipped to (70,20,10,4).
					region.Intersect(rule.ScreenBounds);

					if (Operation == ecyqc.xqrhl)
					{
						AllocateRegionRows();
					}
				}
			}
		}

		/// <summary>
		/// Reuses the array when the height is unchanged, then always refills every row from the
		/// screen.
		/// </summary>
		private void AllocateRegionRows()
		{
			if (regionRows == null || regionRows.Length != region.Height)
			{
				regionRows = new uzbpp[region.Height];
			}
			LoadRegionRows(region.Location, region.Width);
		}

		private void LoadRegionRows(Point location, int width)
		{
			for (int index = 0; index < regionRows.Length; index++)
			{
				ref uzbpp row = ref regionRows[index];
				// Each entry holds width cells of one screen row, starting at the region's left
				// column.
				row = Screen.jpyan(location.Y + index, location.X, width, false);
			}
		}
		
		/// <summary>
		/// Depth-first search for leaves whose operation equals the signaled one, setting their
		/// IsMatch; returns true if any leaf was marked. A node with no Left stops the descent.
		/// Right is visited even when Left matched, so every matching leaf gets marked.
		/// </summary>
		public bool MarkOccurred(ecyqc operation)
		{
			if (Operation == operation)
			{
				this.IsMatch = true;
				return true;
			}
			else
			{
				if (Left == null)
				{
					return false;
				}

				bool occurred = Left.MarkOccurred(operation);
				if (Right != null)
				{
					occurred |= Right.MarkOccurred(operation);
				}
				return occurred;
			}
		}

		/// <summary>
		/// Returns true, if condition specified in this instance was met.
		/// </summary>
		/// <returns></returns>
		public bool Evaluate(hlxmm mode)
		{
			bool success = false;
			Point position = NoPosition;
			Match match = null;

			// Refresh the region first so the region-based cases below see current rows and
			// bounds.
			UpdateRegion();

			switch (Operation)
			{
				case ecyqc.zafhn:
					// Non-short-circuit & and | make both children evaluate, so each one reports
					// its own success or failure to the result.
					success = Left.Evaluate(mode) & Right.Evaluate(mode);
					break;

				case ecyqc.kiqgp:
					success = Left.Evaluate(mode) | Right.Evaluate(mode);
					break;

				case ecyqc.jbwul:
					success = !Left.Evaluate(mode);
					break;

				case ecyqc.qhkfy:
				case ecyqc.lhemt:
					// Text and regex matches are sticky: once IsMatch is true the text is not
					// searched again, and a position is reported only on the evaluation that first
					// matched.
					bool matchedBefore = this.IsMatch;
					if (!this.IsMatch)
					{
						MatchText(Screen.otkjc, out match);
					}
					success = this.IsMatch;
					if (success && !matchedBefore)
					{
						if (Operation == ecyqc.qhkfy)
						{
							if (Event.jjzyr.IndexOf('\n') < 0)
							{
								// The position is measured back from Screen.zdvhi on row
								// Screen.aebaa: with zdvhi 12 and a 5-character text it is (7,
								// aebaa). Text containing a newline keeps NoPosition.
								position = new Point(Screen.zdvhi - Event.jjzyr.Length, Screen.aebaa);
							}
						}
						else
						{
							if (match.Value.IndexOf('\n') < 0)
							{
								position = new Point(Screen.zdvhi - match.Length, Screen.aebaa);
							}
						}
					}
					break;

				case ecyqc.fntyg:
					// Unlike text matches, the prompt is re-checked on every call, and its outcome
					// is also stored in Result.IsPrompt.
					success = MatchText(Screen.otkjc, out match);
					rule.Result.IsPrompt = success;
					if (success)
					{
						if (match.Value.IndexOf('\n') < 0)
						{
							position = new Point(Screen.zdvhi - match.Length, Screen.aebaa);
						}
					}
					break;

				case ecyqc.llmov:
					string text = Screen.otkjc;
					// Empty text leaves success false; otherwise it succeeds only when otkjc ends
					// with a newline.
					if (text.Length > 0)
					{
						success = text[text.Length - 1] == '\n';
					}
					rule.Result.IsLine = success;
					break;

				case ecyqc.pdwjr:
					// Latches: once snqcn has been seen true, success stays true on later
					// evaluations.
					success = this.IsMatch |= Screen.snqcn;
					break;

				case ecyqc.ifoll:
					// Not latched, unlike pdwjr; reflects only the current snqcn.
					success = Screen.snqcn;
					if (success)
					{
						position = new Point(Screen.zdvhi - 1, Screen.aebaa);
					}
					break;

				case ecyqc.icuuq:
					int lineColumn;
					success = MatchLine(Screen.sblgx, out match, out lineColumn);
					if (success)
					{
						position = new Point(lineColumn, Screen.aebaa);
					}
					break;

				case ecyqc.hstsg:
					if (!IsPositionValid())
					{
						return false;
					}

					// Reads the row from zdtyh's column to the screen width (gvrfq minus X cells)
					// and tests it with eubjf against jjzyr.
					uzbpp line = GetLineFrom(Event.zdtyh.Y, Event.zdtyh.X);
					success = line.eubjf(Event.jjzyr);
					if (success)
					{
						position = new Point(Event.zdtyh.X, Event.zdtyh.Y);
					}
					break;

				case ecyqc.xqrhl:
				case ecyqc.uyyjy:
					// xqrhl needs a valid position and a non-empty clipped region; uyyjy always
					// uses the full screen.
					if (Operation == ecyqc.xqrhl && (!IsPositionValid() || !IsRegionValid()))
					{
						return false;
					}

					int cursorRow;
					bool searchCurrentRow = false;
					// Runs at most twice: a failed recheck of the last match sets regionChanged,
					// and the second pass does the full scan.
					while (true)
					{
						cursorRow = Screen.aebaa;

						bool previousMatch = this.IsMatch;
						// Cleared before searching so a failed search leaves it false; the jqhns
						// branch restores the earlier value.
						this.IsMatch = false;

						if (regionChanged || mode == hlxmm.mogrq)
						{
							regionChanged = false;
							// set HasMatch for whole region
							for (int row = 0, y = region.Top; row < regionRows.Length; row++, y++)
							{
								// The cursor row is read live from sblgx and cut to the region's
								// columns with qxybm; other rows come from the snapshot taken in
								// UpdateRegion. The topmost match wins.
								int foundColumn = y == cursorRow ? Screen.sblgx.qxybm(region.Left, region.Width).bhpmo(Event.jjzyr) : regionRows[row].bhpmo(Event.jjzyr);
								if (foundColumn >= 0)
								{
									this.IsMatch = success = true;
									this.lastMatchPosition = position = new Point(region.Left + foundColumn, y);
									break;
								}
							}
							break;
						}

						if (mode == hlxmm.jqhns)
						{
							this.IsMatch = success = previousMatch;
							// In jqhns mode the earlier result and position are reported without
							// any search.
							position = previousMatch ? lastMatchPosition : NoPosition;
							break;
						}

						// With no earlier match, the full scan is skipped and only the current row
						// is checked after the loop.
						if (!previousMatch)
						{
							searchCurrentRow = true;
							break;
						}

						// set HasMatch for each column in previous position
						int rowIndex = lastMatchPosition.Y - region.Top;
						// Recheck only the row of the last match, provided it still lies inside
						// the region.
						if (region.Contains(lastMatchPosition) && rowIndex >= 0 && rowIndex < this.regionRows.Length)
						{
							int previousColumn = lastMatchPosition.Y == cursorRow ? Screen.sblgx.qxybm(region.Left, region.Width).bhpmo(Event.jjzyr) : regionRows[rowIndex].bhpmo(Event.jjzyr);
							// When lntmn is set and the text is gone from its row, the row above
							// is tried: a last match at region row 3 retries row 2, while row 0
							// gives up. The decremented rowIndex also sets the new position.
							if (previousColumn < 0 && Screen.lntmn)
							{
								if ((rowIndex -= 1) >= 0)
								{
									previousColumn = regionRows[rowIndex].bhpmo(Event.jjzyr);
								}
							}
							if (previousColumn >= 0)
							{
								this.IsMatch = success = true;
								this.lastMatchPosition = position = new Point(region.Left + previousColumn, region.Top + rowIndex);
								break;
							}
						}
						// Last match lost: force a full region scan on the next pass.
						regionChanged = true;
					}

					if (searchCurrentRow)
					{
						// set HasMatch for the cursor row (if LineWrap is enabled: last row of the region)
						int matchRow = cursorRow;
						int matchColumn = -1;
						// With lntmn set, the snapshot of the region's bottom row is searched and
						// the match row becomes region.Bottom - 1. Otherwise the live current row
						// is searched only if (zdvhi - 1, cursor row) lies inside the region.
						if (Screen.lntmn)
						{
							matchColumn = regionRows[regionRows.Length - 1].bhpmo(Event.jjzyr);
							matchRow = region.Bottom - 1;
						}
						else if (region.Contains(Screen.zdvhi - 1, matchRow))
						{
							uzbpp currentLine = Screen.sblgx;
							matchColumn = currentLine.qxybm(region.Left, region.Width).bhpmo(Event.jjzyr);
						}

						if (matchColumn >= 0)
						{
							this.IsMatch = success = true;
							this.lastMatchPosition = position = new Point(region.Left + matchColumn, matchRow);
						}
					}
					break;

				case ecyqc.nyuss:
					if (!IsPositionValid())
					{
						return false;
					}
					// Succeeds only when the cursor is exactly on zdtyh and uozmv is true.
					success = Screen.jqzoa == Event.zdtyh.X && Screen.aebaa == Event.zdtyh.Y && Screen.uozmv;
					if (success)
					{
						position = new Point(Screen.jqzoa, Screen.aebaa);
					}
					break;

				case ecyqc.tgcgv:
					if (!IsPositionValid() || !IsRegionValid())
					{
						return false;
					}
					Point cursor = new Point(Screen.jqzoa, Screen.aebaa);
					// Succeeds when the cursor lies anywhere in the clipped region and uozmv is
					// true.
					success = region.Contains(cursor) && Screen.uozmv;
					if (success)
					{
						position = cursor;
					}
					break;

				case ecyqc.ztaee:
					// ztaee compares against ElapsedTime, which the caller sets; ntxwu measures
					// Environment.TickCount against StartTick.
					success = Event.bluqq <= rule.ElapsedTime;
					break;

				case ecyqc.ntxwu:
					success = Event.bluqq <= Environment.TickCount - rule.StartTick;
					break;

				default:
					// Kinds without their own case, such as jggru and hpvom, report the IsMatch
					// set earlier by MarkOccurred.
					success = this.IsMatch;
					break;
			}

			// Events with the vrayz flag in vmidx succeed silently: no match is recorded, but a
			// failure is still reported through cevdg.
			bool notifyMatch = (Event.vmidx & wjshc.vrayz) == 0;
			if (success && notifyMatch)
			{
				rule.Result.rwiio(Event, position, match);
			}
			else
			{
				if (!success)
				{
					rule.Result.cevdg(Event);
				}
			}

			return success;
		}

		/// <summary>
		/// Checks validity of defining region for script operations. Returns true, if region is well defined and non-empty.
		/// </summary>
		/// <returns></returns>
		private bool IsRegionValid()
		{
			return this.region.Width > 0 && this.region.Height > 0;
		}

		/// <summary>
		/// Checks validity of defining position for subset of script operations. Returns true, if the position is well defined (inside terminal screen).
		/// </summary>
		/// <returns></returns>
		private bool IsPositionValid()
		{
			return rule.ScreenBounds.Contains(Event.zdtyh);
		}

		#region private methods, that handles regular expressions and text matching

		/// <summary>
		/// In this class only icuuq calls it. Text kinds return the bhpmo column of jjzyr; regex
		/// kinds leave the column at -1 and return the result in match.
		/// </summary>
		private bool MatchLine(uzbpp line, out Match match, out int column)
		{
			column = -1;
			match = null;
			switch (Operation)
			{
				case ecyqc.fntyg:
				case ecyqc.lhemt:
					return MatchText(line.ToString(), out match);

				case ecyqc.qhkfy:
				case ecyqc.icuuq:
					column = line.bhpmo(Event.jjzyr);
					if (column < 0)
					{
						return false;
					}
					this.IsMatch = true;
					return true;
				default:
					return false;
			}
		}

		private bool MatchText(string text, out Match match)
		{
			match = null;
			switch (Operation)
			{
				case ecyqc.fntyg:
					//returns true, if match ends at the end of the text
					match = rule.PromptRegex.Match(text);
					// The match must end exactly at the end of the text: for a 10-character text,
					// a match at index 7 of length 3 succeeds, while one at index 2 of length 3
					// fails.
					if (match.Success && match.Index + match.Length == text.Length)
					{
						return true;
					}
					return false;

				case ecyqc.lhemt:
					match = Event.urrxu.Match(text);
					if (match.Success)
					{
						this.IsMatch = true;
						return true;
					}
					return false;

				case ecyqc.qhkfy:
				case ecyqc.icuuq:
					// Ordinal comparison, so the result does not depend on the current culture.
					if (text.IndexOf(Event.jjzyr, StringComparison.Ordinal) >= 0)
					{
						this.IsMatch = true;
						return true;
					}
					return false;
				default:
					return false;
			}
		}

		#endregion

		#region struct getters

		private uzbpp GetLineFrom(int row, int column)
		{
			// The length runs from column to the screen width gvrfq: column 30 on an 80-wide
			// screen reads 50 cells.
			int length = Screen.gvrfq - column;
			return GetLine(row, column, length);
		}

		private uzbpp GetLine(int row, int column, int length)
		{
			return Screen.jpyan(row, column, length, true);
		}

		#endregion
	}

	// Encapsulates ScriptRule, used as ScriptHandler
	internal class ScriptRuleHandler
	{
		/// <summary>
		/// Distinct ztaee delays and ntxwu durations from the event tree, sorted ascending so the
		/// timeout lookups can return the first value still ahead.
		/// </summary>
		private List<int> delays;
		private List<int> durations;

		private ScriptMatch result;
		public bool Success
		{
			get { return Result.Success; }
		}
		public ScriptMatch Result
		{
			get { return result; }
			private set { result = value; }
		}

		private ScriptEventHandler root;
		public ScriptEventHandler Root
		{
			get { return root; }
			private set { root = value; }
		}
		
		private Regex promptRegex;
		public Regex PromptRegex
		{
			get { return promptRegex; }
			private set { promptRegex = value; }
		}

		private olziu screen;
		public olziu Screen
		{
			get { return screen; }
			private set { screen = value; }
		}

		private int version;
		public int Version
		{
			get { return version; }
			private set { version = value; }
		}

		private Rectangle screenBounds;
		public Rectangle ScreenBounds
		{
			get { return screenBounds; }
			private set { screenBounds = value; }
		}

		private int elapsedTime;
		public int ElapsedTime
		{
			get { return elapsedTime; }
			set { elapsedTime = value; }
		}

		private int startTick;
		public int StartTick
		{
			get { return startTick; }
			set { startTick = value; }
		}

		#region constructors

		/// <summary>
		/// Validate runs before any handler exists, so an invalid tree throws TerminalException at
		/// once. UpdateScreenBounds raises Version to 1, so each handler's first Evaluate loads its
		/// region.
		/// </summary>
		public ScriptRuleHandler(ScriptEvent scriptEvent, Regex promptRegex, olziu screen)
		{
			PromptRegex = promptRegex;
			Screen = screen; 

			Validate(scriptEvent);

			Root = new ScriptEventHandler(scriptEvent, this);
			Result = new ScriptMatch();

			delays = new List<int>();
			durations = new List<int>();
			CollectTimeouts(scriptEvent);
			UpdateScreenBounds();
	
			delays.Sort();
			durations.Sort();
		}

		#endregion

		#region computing and updating aggregation values

		/// <summary>
		/// The version bump makes every handler rebuild its region and rows on its next Evaluate.
		/// </summary>
		public void UpdateScreenBounds()
		{
			Version += 1;
			ScreenBounds = new Rectangle(0, 0, Screen.gvrfq, Screen.zchdv);
		}

		private void CollectTimeouts(ScriptEvent scriptEvent)
		{
			switch (scriptEvent.abllv)
			{
				case ecyqc.zafhn:
				case ecyqc.kiqgp:
					CollectTimeouts(scriptEvent.ylsml);
					CollectTimeouts(scriptEvent.wcimf);
					break;

				case ecyqc.jbwul:
					CollectTimeouts(scriptEvent.ylsml);
					break;

				case ecyqc.ntxwu:
					// Duplicates are skipped, so each threshold appears once.
					if (!durations.Contains(scriptEvent.bluqq))
					{
						durations.Add(scriptEvent.bluqq);
					}
					break;

				case ecyqc.ztaee:
					if (!delays.Contains(scriptEvent.bluqq))
					{
						delays.Add(scriptEvent.bluqq);
					}
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Returns timeout of the nearest event.
		/// </summary>
		public int GetDurationTimeout(int elapsed)
		{
			if (durations.Count == 0)
			{
				return int.MaxValue;
			}
			else
			for (int i = 0; i < durations.Count; i++)
			{
				// Example: with durations 500 and 2000 and elapsed 800, this returns 1200.
				if (elapsed < durations[i])
				{
					return durations[i] - elapsed;
				}
			}

			// all durations elapsed: returns the smaller of 100 ms and the shortest duration
			return Math.Min(100, durations[0]);
		}

		/// <summary>
		/// Returns the timeout interval (in milliseconds) to the next event.
		/// </summary>
		public int GetDelayTimeout(int elapsed)
		{
			if (delays.Count == 0)
			{
				return int.MaxValue;
			}
			else
			{
				for (int i = 0; i < delays.Count; i++)
				{
					if (elapsed < delays[i])
					{
						return delays[i] - elapsed;
					}
				}
				// When every delay has passed, it returns int.MaxValue, the same as having no
				// delays.
				return int.MaxValue;
			}
		}

		#endregion

		/// <summary>
		/// On failure, the prompt and line flags are cleared and cpxdo is called on Result, so a
		/// failed evaluation leaves no stale match flags.
		/// </summary>
		public bool Evaluate(hlxmm mode = hlxmm.unxkg)
		{
			bool success = Root.Evaluate(mode);
			this.Result.Success = success;
			if (!success)
			{
				this.Result.IsPrompt = false;
				this.Result.IsLine = false;
				this.Result.cpxdo();
			}
			return success;
		}

		/// <summary>
		/// Returns false without evaluating when no leaf has this operation. For jggru and hpvom
		/// the evaluation outcome is also copied into IsTimeout or IsClosed.
		/// </summary>
		public bool Signal(ecyqc operation)
		{
			bool success = Root.MarkOccurred(operation);
			if (!success)
			{
				return false;
			}

			success = Evaluate();
			switch (operation)
			{
				case ecyqc.jggru:
					this.Result.IsTimeout = success;
					break;

				case ecyqc.hpvom:
					this.Result.IsClosed = success;
					break;
			}
			return success;
		}

		#region validation methods

		/// <summary>
		/// Validates the ScriptEvent again.
		/// </summary>
		internal void Revalidate()
		{
			// Checks against the current screen dimensions, so a tree that passed before a resize
			// can throw now.
			Validate(Root.Event);
		}

		/// <summary>
		/// Recursively checks every leaf; bounds checks treat zchdv as the row count and gvrfq as
		/// the column count. Unknown kinds throw NotImplementedException, so each kind must have a
		/// case here.
		/// </summary>
		private void Validate(ScriptEvent scriptEvent)
		{
			switch (scriptEvent.abllv)
			{
				case ecyqc.zafhn:
				case ecyqc.kiqgp:
					Validate(scriptEvent.ylsml);
					Validate(scriptEvent.wcimf);
					break;

				case ecyqc.jbwul:
					Validate(scriptEvent.ylsml);
					break;

				case ecyqc.fntyg:
					if (this.PromptRegex == null)
					{
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Cannot perform operation, please specify the Prompt property first.");
					}
					break;

				case ecyqc.hstsg:
					if (scriptEvent.zdtyh.Y >= this.Screen.zchdv || scriptEvent.zdtyh.X >= this.Screen.gvrfq || scriptEvent.zdtyh.Y < 0 || scriptEvent.zdtyh.X < 0)
					{
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Position of the text is outside of bounds of terminal screen.");
					}
					if (scriptEvent.jjzyr == null || scriptEvent.jjzyr.Length == 0)
                    {
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Text must not be null or empty.");
					}
					break;

				case ecyqc.xqrhl:
					if (scriptEvent.zdtyh.Y >= this.Screen.zchdv || scriptEvent.zdtyh.X >= this.Screen.gvrfq || scriptEvent.zdtyh.Y < 0 || scriptEvent.zdtyh.X < 0)
					{
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Position of the text is outside of bounds of terminal screen.");
					}

					// Example: X 70 with width 20 on an 80-column screen fails, since 90 > 80;
					// width 10 passes exactly.
					if (scriptEvent.zdtyh.X + scriptEvent.twwip.Width > this.Screen.gvrfq)
					{
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Region exceeds the console width.");
					}

					if (scriptEvent.zdtyh.Y + scriptEvent.twwip.Height > this.Screen.zchdv)
					{
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Region exceeds the console height.");
					}

					if (scriptEvent.jjzyr == null || scriptEvent.jjzyr.Length == 0)
					{
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Text must not be null or empty.");
					}
					break;

				case ecyqc.nyuss:
					if (scriptEvent.zdtyh.Y >= this.Screen.zchdv || scriptEvent.zdtyh.X >= this.Screen.gvrfq || scriptEvent.zdtyh.Y < 0 || scriptEvent.zdtyh.X < 0)
					{
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Position of the cursor is outside of bounds of terminal screen.");
					}
					break;

				case ecyqc.tgcgv:
					if (scriptEvent.zdtyh.Y >= this.Screen.zchdv || scriptEvent.zdtyh.X >= this.Screen.gvrfq || scriptEvent.zdtyh.Y < 0 || scriptEvent.zdtyh.X < 0)
					{
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Position of the cursor is outside of bounds of terminal screen.");
					}

					if (scriptEvent.zdtyh.X + scriptEvent.twwip.Width > this.Screen.gvrfq)
					{
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Region exceeds the console width.");
					}

					if (scriptEvent.zdtyh.Y + scriptEvent.twwip.Height > this.Screen.zchdv)
					{
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Region exceeds the console height.");
					}
					break;

				case ecyqc.ztaee:
					if (scriptEvent.bluqq <= 0)
					{
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Delay must be greater than 0 miliseconds.");
					}
					break;

				case ecyqc.ntxwu:
					if (scriptEvent.bluqq <= 0)
					{
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Duration time must be greater than 0 miliseconds.");
					}
					break;

				case ecyqc.uyyjy:
					if (scriptEvent.jjzyr == null || scriptEvent.jjzyr.Length == 0)
					{
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Text must not be null or empty.");
					}
					break;
				
				case ecyqc.qhkfy:
					if (scriptEvent.jjzyr == null || scriptEvent.jjzyr.Length == 0)
					{
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Text must not be null or empty.");
					}
					break;

				case ecyqc.lhemt:
					// Checks that the pattern text returned by ToString is non-empty.
					if (scriptEvent.urrxu == null || scriptEvent.urrxu.ToString().Length == 0)
					{
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Regex must not be null or match empty string.");
					}
					break;

				case ecyqc.icuuq:
					if (scriptEvent.jjzyr == null || scriptEvent.jjzyr.Length == 0)
					{
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Text must not be null or empty.");
					}
					break;

				case ecyqc.jggru:
				case ecyqc.hpvom:
				case ecyqc.pdwjr:
				case ecyqc.llmov:
				case ecyqc.ifoll:
					// These kinds are accepted without any parameter checks.
					break;

				default:
					throw new NotImplementedException(buqhy.hzwmp("Forgotten implementation of validate for '{0}' ScriptEvent.", scriptEvent.abllv));
			}
		}
		#endregion
	}
}
