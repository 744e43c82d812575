/*
 * Evaluates a tree of ScriptEvent conditions against terminal output. aitnm validates the tree,
 * wraps its root in an azlcu node, collects the sorted delay and duration thresholds and records
 * the screen bounds. Each skufw call runs iofit down the node tree and writes the outcome into a
 * ScriptMatch. Nodes read terminal state through oaqpf, which keeps the received characters
 * trimmed to gkllk lines plus a private copy of the cursor row. Region snapshots in the nodes are
 * reloaded whenever aitnm's version counter, bumped by zurcu, changes. njssj turns a sample prompt
 * into a "regex:" or "string:" pattern.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Drawing;
using Rebex.TerminalEmulation;

namespace swhhl {
	// evaluation node of a ScriptEvent condition tree
	internal class azlcu {

		/// <summary>
		/// Used only by leaf kinds; once set to true by a leaf it is sticky, since iofit only sets
		/// it back to false through FindText.
		/// </summary>
		bool isMatch;
		readonly aitnm context;

		/// <summary>
		/// Snapshot of the region rows, reloaded by UpdateRegion when regionVersion falls behind
		/// context.artdj; rescan then forces FindText to scan the whole region once.
		/// </summary>
		private tilav[] regionLines;
		private Rectangle region;
		private int regionVersion;
		private bool rescan;
		private Point lastMatchPos;
		/// <summary>
		/// Marks "no position"; passed to gkmgr when a match has no column, e.g. when the matched
		/// text contains a newline.
		/// </summary>
		private static readonly Point NoPosition = new Point(-1, -1);

		private ScriptEvent scriptEvent;

		private azlcu left;
		private azlcu right;

		public ScriptEvent fcgoc {
			get { return scriptEvent; }
			private set { scriptEvent = value; }
		}

		public akfmu hnkmq {
			get { return fcgoc.pkyrk; }
		}

		private oaqpf Tracker {
			get { return context.awkds; }
		}

		// left hand side of binary OR/AND
		public azlcu edfot {
			// Wraps pwqge in a child sharing this context; returns null when the condition has no
			// pwqge, which fthzv uses to detect a leaf.
			get {
				if (left == null && fcgoc.pwqge != null)
					left = new azlcu(fcgoc.pwqge, context);
				return left;
			}
		}

		// right hand side of binary OR/AND
		public azlcu xvwhw {
			get {
				if (right == null && fcgoc.edgsi != null)
					right = new azlcu(fcgoc.edgsi, context);
				return right;
			}
		}

		// match state; for OR/AND/NOT it is computed from the operands
		public bool abfjw {
			// Composite kinds derive their state from the operands on every read (svhbn is AND,
			// dthde is OR, eoibr is NOT of the left side), so setting them throws.
			get {
				switch (fcgoc.pkyrk) {
					case akfmu.svhbn:
						return edfot.abfjw && xvwhw.abfjw;
					case akfmu.dthde:
						return edfot.abfjw || xvwhw.abfjw;
					case akfmu.eoibr:
						return !edfot.abfjw;
					default:
						return isMatch;
				}
			}
			set {
				switch (fcgoc.pkyrk) {
					case akfmu.svhbn:
					case akfmu.dthde:
					case akfmu.eoibr:
						throw new InvalidOperationException("Cannot set IsMatch on operation ScriptEvent.");
					default:
						isMatch = value;
						break;
				}
			}
		}

		public azlcu(ScriptEvent condition, aitnm evaluationContext) {
			fcgoc = condition;
			context = evaluationContext;
		}

		/// <summary>
		/// Runs only when context.artdj differs from the cached version, e.g. cached 2 and context
		/// 3. wgjqx takes the whole screen; other kinds with a non-empty dyekf take the rectangle
		/// at uxyol clipped to the screen. Only wgjqx and qphpr load row snapshots; rshcf only
		/// needs the rectangle.
		/// </summary>
		void UpdateRegion() {
			if (regionVersion != context.artdj) {
				regionVersion = context.artdj;
				rescan = true;
				switch (hnkmq) {
					case akfmu.wgjqx:
						region = context.aqafz;
						LoadRegionLines();
						break;
					default:
						if (fcgoc.dyekf != Size.Empty) {
							region = new Rectangle(fcgoc.uxyol, fcgoc.dyekf);
							region.Intersect(context.aqafz);

							switch (hnkmq) {
								case akfmu.qphpr:
									LoadRegionLines();
									break;
							}
						}
						break;
				}
			}
		}

		/// <summary>
		/// The array is reallocated only when the region height changes; rows are read from the
		/// screen buffer, not from the tracker's cursor-row copy.
		/// </summary>
		private void LoadRegionLines() {
			if (regionLines == null || regionLines.Length != region.Height)
				regionLines = new tilav[region.Height];
			LoadLines(region.Location, region.Width);
		}

		private void LoadLines(Point location, int width) {
			for (int i = 0; i < regionLines.Length; i++)
				regionLines[i] = Tracker.cddin(location.Y + i, location.X, width, false);
		}

		/// <summary>
		/// Marks every node whose kind equals eventType as matched and returns true if any node in
		/// the tree has that kind. A matching node stops the descent; for eoibr only the left side
		/// exists, and leaves return false.
		/// </summary>
		public bool fthzv(akfmu eventType) {

			if (hnkmq == eventType) {
				abfjw = true;
				return true;
			}

			if (edfot == null)
				return false;

			bool check = edfot.fthzv(eventType);
			if (xvwhw != null)
				check |= xvwhw.fthzv(eventType);
			return check;
		}

		/// <summary>
		/// Leaf kinds compute check from tracker state. svhbn and dthde use non-short-circuit &amp;
		/// and |, so both operands are evaluated and report to ScriptMatch every time. At the end a
		/// true result is reported through gkmgr unless upynt has the lqtep bit, and a false one
		/// through ymhfl. The early returns skip both calls.
		/// </summary>
		public bool iofit(mmqci mode) {
			bool check = false;
			Point matchPos = NoPosition;
			Match promptMatch = null;

			UpdateRegion();

			switch (hnkmq) {
				case akfmu.svhbn:
					check = edfot.iofit(mode) & xvwhw.iofit(mode);
					break;

				case akfmu.dthde:
					check = edfot.iofit(mode) | xvwhw.iofit(mode);
					break;

				case akfmu.eoibr:
					check = !(edfot.iofit(mode));
					break;

				case akfmu.mxsmr:
				case akfmu.jkeuq:
					{
						// Remembers whether the node was already matched, so the position is
						// computed only on the call where it first becomes matched.
						bool updatePos = abfjw;
						if (!(abfjw))
							MatchText(Tracker.lthki, out promptMatch);

						check = abfjw;
						if (check && !updatePos) {
							if (hnkmq == akfmu.mxsmr) {
								// The position assumes the text ends at the cursor: with mqcat 12
								// and text "abc" the column is 9 on row afciy. Text holding a
								// newline spans rows, so no position is given.
								if (fcgoc.spdcz.IndexOf('\n') < 0) {
									matchPos = new Point(Tracker.mqcat - fcgoc.spdcz.Length, Tracker.afciy);
								}
							} else {
								// promptMatch is set here because updatePos being false means
								// MatchText ran above.
								if (promptMatch.Value.IndexOf('\n') < 0) {
									matchPos = new Point(Tracker.mqcat - promptMatch.Length, Tracker.afciy);
								}
							}
						}
					}
					break;

				case akfmu.uxdkg:
					{
						// MatchText succeeds for this kind only when the prompt regex match
						// reaches the very end of the collected text.
						check = MatchText(Tracker.lthki, out promptMatch);
						context.wrhtx.IsPrompt = check;
						if (check && promptMatch.Value.IndexOf('\n') < 0) {
							matchPos = new Point(Tracker.mqcat - promptMatch.Length, Tracker.afciy);
						}
					}
					break;

				case akfmu.fmjgs:
					{
						String line = Tracker.lthki;
						if (line.Length > 0)
							check = line[line.Length - 1] == '\n';
						context.wrhtx.IsLine = check;
					}
					break;

				case akfmu.ygvhl:
					// Sticky: once a character was seen during an evaluation, the node stays
					// matched.
					abfjw |= Tracker.kjyre;
					check = abfjw;
					break;

				case akfmu.zrxok:
					// Not sticky: true only while hdamy is processing a character, and the
					// position is the column just before mqcat.
					check = Tracker.kjyre;
					if (check) {
						matchPos = new Point(Tracker.mqcat - 1, Tracker.afciy);
					}
					break;

				case akfmu.yrubo:
					{
						Match match;
						int idx;
						// Searches the tracker's live copy of the cursor row; idx is the column
						// where kbikf found the text.
						check = MatchLine(Tracker.logxo, out match, out idx);

						if (check) {
							matchPos = new Point(idx, Tracker.afciy);
						}
					}
					break;

				case akfmu.jwwjm:
					{
						if (!IsPositionOnScreen())
							return false;

						// Reads from uxyol to the right screen edge, using the tracker's
						// current-row copy when uxyol is on the cursor row.
						tilav specificLine = GetLineFrom(fcgoc.uxyol.Y, fcgoc.uxyol.X);
						check = specificLine.zxxnl(fcgoc.spdcz);

						if (check) {
							matchPos = new Point(fcgoc.uxyol.X, fcgoc.uxyol.Y);
						}
					}
					break;

				case akfmu.qphpr:
					{
						// The region may be empty after clipping to the screen, so it is checked
						// before FindText indexes regionLines.
						if (!IsPositionOnScreen() || !HasRegion())
							return false;
						check = FindText(mode, ref matchPos);
					}
					break;

				case akfmu.wgjqx:
					check = FindText(mode, ref matchPos);
					break;

				case akfmu.xpwob:
					{
						if (!IsPositionOnScreen())
							return false;

						// Matches only when the cursor sits exactly on uxyol and kxmch is set.
						check = (Tracker.pxies == fcgoc.uxyol.X && Tracker.afciy == fcgoc.uxyol.Y) ? Tracker.kxmch
							: false;
						if (check) {
							matchPos = new Point(Tracker.pxies, Tracker.afciy);
						}
					}
					break;

				case akfmu.rshcf:
					{
						if (!IsPositionOnScreen() || !HasRegion())
							return false;

						Point mc = new Point(Tracker.pxies, Tracker.afciy);
						// The position is the cursor itself when it lies inside the clipped
						// region.
						check = region.Contains(mc) && Tracker.kxmch;
						if (check) {
							matchPos = mc;
						}
					}
					break;

				case akfmu.vzkfk:
					// context.qixij is set by the caller; assjq is the threshold in milliseconds
					// that Validate requires to be positive.
					check = (fcgoc.assjq <= context.qixij);
					break;

				case akfmu.uiphg:
					// Elapsed time is Environment.TickCount minus the start ticks the caller
					// stored in ncegw.
					check = (fcgoc.assjq <= (Environment.TickCount - context.ncegw));
					break;

				default:
					check = abfjw;
					break;
			}

			var contains = (fcgoc.upynt & zznxx.lqtep) == 0;

			if (check && contains)
				context.wrhtx.gkmgr(fcgoc, matchPos, promptMatch);
			else if (!check)
				context.wrhtx.ymhfl(fcgoc);
			return check;
		}

		/// <summary>
		/// With strgm, or after a region reload, the whole region is scanned. With yrmvc, the
		/// previous result is returned unchanged. Otherwise an unmatched node checks only the
		/// cursor row, and a matched node first rechecks the row of lastMatchPos before falling
		/// back to a full scan.
		/// </summary>
		private bool FindText(mmqci mode, ref Point matchPos) {
			int currentLine = Tracker.afciy;
			bool hadMatch = abfjw;
			// Cleared first, so any path that finds nothing leaves the node unmatched.
			abfjw = false;

			if (!rescan && mode != mmqci.strgm) {
				if (mode == mmqci.yrmvc) {
					abfjw = hadMatch;
					matchPos = hadMatch ? lastMatchPos : NoPosition;
					return hadMatch;
				}

				if (!hadMatch)
					return FindOnCurrentLine(currentLine, ref matchPos);

				// look again where the text was found last time
				int index = lastMatchPos.Y - region.Top;
				// lastMatchPos may be NoPosition or lie outside a region that has since shrunk;
				// e.g. region top 5 and lastMatchPos.Y 7 give index 2.
				if (region.Contains(lastMatchPos) && index >= 0 && index < regionLines.Length) {
					int pos = IndexInRegionLine(index, lastMatchPos.Y, currentLine);
					// When Tracker.oaivr is set, the row above is also tried, and the stored
					// position moves to that row.
					if (pos < 0 && Tracker.oaivr && --index >= 0)
						pos = regionLines[index].kbikf(fcgoc.spdcz);

					if (pos >= 0) {
						abfjw = true;
						matchPos = lastMatchPos = new Point(region.Left + pos, region.Top + index);
						return true;
					}
				}
			}

			rescan = false;
			// Scans top to bottom and stops at the first hit; the cursor row is read from the
			// tracker's live copy.
			for (int i = 0, line = region.Top; i < regionLines.Length; i++, line++) {
				int pos = IndexInRegionLine(i, line, currentLine);
				if (pos >= 0) {
					abfjw = true;
					matchPos = lastMatchPos = new Point(region.Left + pos, line);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// With Tracker.oaivr set, the last snapshot row is searched and reported as row
		/// region.Bottom-1. Otherwise the cell before mqcat must lie inside the region, and the
		/// live cursor row is cut to the region columns. pos is relative to region.Left.
		/// </summary>
		private bool FindOnCurrentLine(int currentLine, ref Point matchPos) {
			int line = currentLine;
			int pos;

			if (Tracker.oaivr) {
				pos = regionLines[regionLines.Length - 1].kbikf(fcgoc.spdcz);
				line = region.Bottom - 1;
			} else {
				if (!region.Contains(Tracker.mqcat - 1, line))
					return false;
				pos = Tracker.logxo.dgzeh(region.Left, region.Width).kbikf(fcgoc.spdcz);
			}

			if (pos < 0)
				return false;

			abfjw = true;
			matchPos = lastMatchPos = new Point(region.Left + pos, line);
			return true;
		}

		/// <summary>
		/// Rows other than the cursor row come from the snapshot. The cursor row is taken from the
		/// tracker's copy, which also holds characters written after the snapshot.
		/// </summary>
		private int IndexInRegionLine(int index, int line, int currentLine) {
			if (line != currentLine)
				return regionLines[index].kbikf(fcgoc.spdcz);
			return Tracker.logxo.dgzeh(region.Left, region.Width).kbikf(fcgoc.spdcz);
		}

		private bool HasRegion() {
			return region.Width > 0 && region.Height > 0;
		}

		private bool IsPositionOnScreen() {
			return context.aqafz.Contains(fcgoc.uxyol);
		}

		/// <summary>
		/// Only mxsmr and yrubo produce a column in index; uxdkg and jkeuq are matched on the
		/// line's text and index stays -1.
		/// </summary>
		private bool MatchLine(tilav line, out Match match, out int index) {

			index = -1;
			match = null;

			switch (hnkmq) {
				case akfmu.uxdkg:
				case akfmu.jkeuq:
					return MatchText(line.ToString(), out match);
				case akfmu.mxsmr:
				case akfmu.yrubo:
					index = line.kbikf(fcgoc.spdcz);
					if (index < 0) {
						return false;
					} else {
						abfjw = true;
						return true;
					}
				default:
					return false;
			}
		}

		/// <summary>
		/// For uxdkg the shared prompt regex must match up to the end of the text and the node flag
		/// is not set. For jkeuq the condition's own regex may match anywhere. mxsmr and yrubo use
		/// an ordinal substring search. Both of these last two kinds also set the sticky flag.
		/// </summary>
		private bool MatchText(string text, out Match match) {

			match = null;

			switch (hnkmq) {
				case akfmu.uxdkg:
					match = context.qpjwy.Match(text);
					if (match.Success && match.Index + match.Length == text.Length) {
						return true;
					}
					return false;
				case akfmu.jkeuq:
					match = fcgoc.gsdtd.Match(text);
					if (match.Success) {
						abfjw = true;
						return true;
					}
					return false;
				case akfmu.mxsmr:
				case akfmu.yrubo:
					if (text.IndexOf(fcgoc.spdcz, StringComparison.Ordinal) >= 0) {
						abfjw = true;
						return true;
					}
					return false;
				default:
					return false;
			}
		}

		private tilav GetLineFrom(int row, int column) {
			// Runs to the right screen edge: with ihkms 80 and column 10 it returns 70 cells.
			int length = Tracker.ihkms - column;
			return GetLine(row, column, length);
		}

		private tilav GetLine(int row, int column, int length) {
			return Tracker.cddin(row, column, length, true);
		}

	}

	/// <summary>
	/// Owns the root node, the shared ScriptMatch, the version counter that invalidates node
	/// regions, and the sorted timing thresholds.
	/// </summary>
	internal class aitnm {

		private ScriptMatch match;
		private azlcu root;
		private Regex promptRegex;
		private oaqpf tracker;
		private int version;
		private Rectangle screenBounds;
		/// <summary>
		/// qixij and ncegw are set from outside and read only by the vzkfk and uiphg leaves.
		/// </summary>
		private int delayElapsed;
		private int startTicks;
		private List<int> delays;
		private List<int> durations;

		public bool uznww {
			get { return wrhtx.Success; }
		}

		public ScriptMatch wrhtx {
			get { return match; }
			private set { match = value; }
		}

		public azlcu ydwmq {
			get { return root; }
			private set { root = value; }
		}

		public Regex qpjwy {
			get { return promptRegex; }
			private set { promptRegex = value; }
		}

		public oaqpf awkds {
			get { return tracker; }
			private set { tracker = value; }
		}

		public int artdj {
			get { return version; }
			private set { version = value; }
		}

		public Rectangle aqafz {
			get { return screenBounds; }
			private set { screenBounds = value; }
		}

		public int qixij {
			get { return delayElapsed; }
			set { delayElapsed = value; }
		}

		public int ncegw {
			get { return startTicks; }
			set { startTicks = value; }
		}

		/// <summary>
		/// awkds must be assigned before Validate, which checks positions against the screen size.
		/// Validation runs before any node is built. zurcu then sets version 1 and the bounds.
		/// Sorting lets mxsqu and eyjpz find the next threshold with an ascending scan.
		/// </summary>
		public aitnm(ScriptEvent condition, Regex prompt, oaqpf screenTracker) {
			qpjwy = prompt;
			awkds = screenTracker;

			Validate(condition);
			ydwmq = new azlcu(condition, this);
			wrhtx = new ScriptMatch();

			delays = new List<int>();
			durations = new List<int>();
			CollectTimes(condition);

			zurcu();

			delays.Sort();
			durations.Sort();
		}

		/// <summary>
		/// Every node compares this counter in UpdateRegion, so each call invalidates all cached
		/// regions and forces one full rescan.
		/// </summary>
		public void zurcu() {
			artdj += 1;
			aqafz = new Rectangle(0, 0, awkds.ihkms, awkds.pvblo);
		}

		/// <summary>
		/// Walks the same shapes as Validate and skips duplicate thresholds.
		/// </summary>
		private void CollectTimes(ScriptEvent condition) {
			switch (condition.pkyrk) {
				case akfmu.svhbn:
				case akfmu.dthde:
					CollectTimes(condition.pwqge);
					CollectTimes(condition.edgsi);
					break;
				case akfmu.eoibr:
					CollectTimes(condition.pwqge);
					break;
				case akfmu.uiphg:
					if (!durations.Contains(condition.assjq))
						durations.Add(condition.assjq);
					break;
				case akfmu.vzkfk:
					if (!delays.Contains(condition.assjq))
						delays.Add(condition.assjq);
					break;
			}
		}

		/// <summary>
		/// Returns milliseconds until the next duration threshold: with durations {100, 500} and
		/// elapsed 120 it gives 380. Once all have passed it returns min(50, smallest); with none
		/// it returns int.MaxValue.
		/// </summary>
		public int mxsqu(int elapsed) {
			if (durations.Count == 0)
				return int.MaxValue;

			for (int i = 0; i < durations.Count; i++) {
				if (elapsed < durations[i]) {
					return durations[i] - elapsed;
				}
			}

			return Math.Min(50, durations[0]);
		}

		/// <summary>
		/// Same search over delays, but once every delay has passed it returns int.MaxValue.
		/// </summary>
		public int eyjpz(int elapsed) {
			if (delays.Count == 0)
				return int.MaxValue;

			for (int i = 0; i < delays.Count; i++) {
				if (elapsed < delays[i]) {
					return delays[i] - elapsed;
				}
			}

			return int.MaxValue;
		}

		/// <summary>
		/// On failure the prompt and line flags are cleared and dskhs is called on the match, so no
		/// stale result survives.
		/// </summary>
		public bool skufw(mmqci mode = mmqci.huzqc) {

			var result = ydwmq.iofit(mode);
			wrhtx.Success = result;
			
			if (!result) {
				wrhtx.IsPrompt = false;
				wrhtx.IsLine = false;
				wrhtx.dskhs();
			}

			return result;
		}

		/// <summary>
		/// Evaluates only if the tree contains eventType, after fthzv marked those nodes matched.
		/// For rbqnx and alpqy the flag records the evaluation's result.
		/// </summary>
		public bool kjwzz(akfmu eventType) {
			var result = ydwmq.fthzv(eventType);

			if (!result)
				return false;
			
			result = skufw(mmqci.huzqc);

			switch (eventType) {
				case akfmu.rbqnx:
					wrhtx.IsTimeout = result;
					break;
				case akfmu.alpqy:
					wrhtx.IsClosed = result;
					break;
			}
			return result;
		}

		/// <summary>
		/// Re-runs the checks on the root condition against the tracker's current screen size.
		/// </summary>
		internal void inluu() {
			Validate(ydwmq.fcgoc);
		}

		/// <summary>
		/// Position kinds require uxyol inside the screen; region kinds also require uxyol plus
		/// dyekf to fit. For jkeuq only the pattern's text is checked for being empty. Kinds not
		/// listed throw NotImplementedException.
		/// </summary>
		private void Validate(ScriptEvent condition) {
			switch (condition.pkyrk) {
				case akfmu.svhbn:
				case akfmu.dthde:
					Validate(condition.pwqge);
					Validate(condition.edgsi);
					break;
				case akfmu.eoibr:
					Validate(condition.pwqge);
					break;
				case akfmu.uxdkg:
					if (qpjwy == null)
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Cannot perform operation, please specify the Prompt property first.");
					break;

				case akfmu.jwwjm:
					if (condition.uxyol.Y >= awkds.pvblo || condition.uxyol.X >= awkds.ihkms || condition.uxyol.Y < 0 || condition.uxyol.X < 0)
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Position of the text is outside of bounds of terminal screen.");
					if (condition.spdcz == null || condition.spdcz.Length == 0)
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Text must not be null or empty.");
					break;

				case akfmu.qphpr:
					if (condition.uxyol.Y >= awkds.pvblo || condition.uxyol.X >= awkds.ihkms || condition.uxyol.Y < 0 || condition.uxyol.X < 0)
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Position of the text is outside of bounds of terminal screen.");
					if (condition.uxyol.X + condition.dyekf.Width > awkds.ihkms)
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Region exceeds the console width.");
					if (condition.uxyol.Y + condition.dyekf.Height > awkds.pvblo)
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Region exceeds the console height.");
					if (condition.spdcz == null || condition.spdcz.Length == 0)
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Text must not be null or empty.");
					break;

				case akfmu.xpwob:
					if (condition.uxyol.Y >= awkds.pvblo || condition.uxyol.X >= awkds.ihkms || condition.uxyol.Y < 0 || condition.uxyol.X < 0)
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Position of the cursor is outside of bounds of terminal screen.");
					break;

				case akfmu.rshcf:
					if (condition.uxyol.Y >= awkds.pvblo || condition.uxyol.X >= awkds.ihkms || condition.uxyol.Y < 0 || condition.uxyol.X < 0)
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Position of the cursor is outside of bounds of terminal screen.");
					if (condition.uxyol.X + condition.dyekf.Width > awkds.ihkms)
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Region exceeds the console width.");
					if (condition.uxyol.Y + condition.dyekf.Height > awkds.pvblo)
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Region exceeds the console height.");
					break;

				case akfmu.vzkfk:
					if (condition.assjq <= 0)
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Delay must be greater than 0 miliseconds.");
					break;

				case akfmu.uiphg:
					if (condition.assjq <= 0)
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Duration time must be greater than 0 miliseconds.");
					break;

				case akfmu.mxsmr:
				case akfmu.wgjqx:
				case akfmu.yrubo:
					if (condition.spdcz == null || condition.spdcz.Length == 0)
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Text must not be null or empty.");
					break;

				case akfmu.jkeuq:
					if (condition.gsdtd == null || condition.gsdtd.ToString().Length == 0)
						throw new TerminalException(TerminalExceptionStatus.UnclassifiableError, "Regex must not be null or match empty string.");
					break;

				case akfmu.rbqnx:
				case akfmu.fmjgs:
				case akfmu.zrxok:
				case akfmu.alpqy:
				case akfmu.ygvhl:
					break;

				default:
					throw new NotImplementedException(String.Format("Forgotten implementation of validate for '{0}' ScriptEvent.", condition.pkyrk));
			}
		}

	}

	/// <summary>
	/// Shares the screen buffer's lock object, so reads through cddin and writes from character
	/// processing never interleave.
	/// </summary>
	internal class oaqpf : txclk, fgqin {
		private mxwbv? currentChar;
		private int currentCharLine;

		/// <summary>
		/// lineEnds holds offsets into this buffer where each kept line ends, adjusted whenever old
		/// lines are cut off.
		/// </summary>
		private readonly StringBuilder text; // processed characters
		private readonly LinkedList<int> lineEnds;
		private tilav currentLine;

		// temp buffer to avoid unnecessary memory allocations
		private TerminalCell[] cellBuffer;
		private int linesToKeep;

		private readonly ksoxn screen;

		private readonly object syncRoot;

		/// <summary>
		/// Rejected once any line end is recorded; bdknh clears them.
		/// </summary>
		public int gkllk {
			get { return linesToKeep; }
			set {
				lock (syncRoot) {
					if (lineEnds.Count > 0)
						throw new InvalidOperationException("Cannot set LinesToKeep in current state.");
					linesToKeep = value;
				}
			}
		}

		public tilav logxo {
			get { return currentLine; }
		}

		public string lthki {
			get { return text.ToString(); }
		}

		public bool kjyre {
			get { return currentChar != null; }
		}

		public mxwbv? ribpr {
			get { return currentChar; }
		}

		public oaqpf(ksoxn screenBuffer) : base(screenBuffer) {
			text = new StringBuilder();
			lineEnds = new LinkedList<int>();
			screen = screenBuffer;
			syncRoot = screen.ywmxq;
			dmcuf();
			bdknh();
		}

		/// <summary>
		/// kjyre is true only while base.hdamy runs for this character; the finally block clears it
		/// even if processing throws.
		/// </summary>
		public override void hdamy(mxwbv ch) {
			currentChar = ch;
			currentCharLine = afciy;
			try {
				lock (syncRoot) {
					nghsy.jnnam(text, ch);
				}
				base.hdamy(ch);
			} finally {
				currentChar = null;
				currentCharLine = -1;
			}
		}

		public void bdknh() {
			lock (syncRoot) {
				text.Length = 0;
				lineEnds.Clear();
			}
		}

		/// <summary>
		/// Keeps at most gkllk lines of text. With gkllk 3, ends [10, 25] and length 40, the first
		/// 10 chars are removed, leaving ends [15], and 30 is appended. gkllk of 1 or less simply
		/// empties the text.
		/// </summary>
		protected override void ihdgk() {
			lock (syncRoot) {
				if (gkllk <= 1) {
					text.Length = 0;
				} else if (lineEnds.Count < gkllk - 1) {
					lineEnds.AddLast(text.Length);
				} else {
					int skipCount = lineEnds.First.Value;
					text.Remove(0, skipCount);
					lineEnds.RemoveFirst();

					for (var node = lineEnds.First; node != null; node = node.Next) {
						node.Value -= skipCount;
					}

					lineEnds.AddLast(text.Length);
				}
			}
		}

		/// <summary>
		/// Reloads the private cursor-row copy from the screen at full width.
		/// </summary>
		protected override void dmcuf() {
			lock (syncRoot) {
				currentLine = screen.duxmi(afciy, 0, ihkms);
			}
		}

		/// <summary>
		/// Writes into the private cursor-row copy, not the screen. A column at or past the row
		/// length is ignored. When hcqdt is false for cellBuffer, the cells are copied into it and
		/// currentLine is rebuilt on it, so the writes below change currentLine.
		/// </summary>
		protected override void knkgh(mxwbv ch, bool wide) {
			lock (syncRoot) {
				int index = pxies;
				int length = currentLine.anjtx;

				if (index >= length) {
					return;
				}

				// prepare buffer
				if (cellBuffer == null || cellBuffer.Length < length) {
					cellBuffer = new TerminalCell[length];
				}

				if (!currentLine.hcqdt(cellBuffer)) {
					currentLine.trghy(cellBuffer, 0, length);
					currentLine = new tilav(cellBuffer, 0, length);
				}

				TerminalCell fd = new TerminalCell() {
					kfzwg = ch
				};
				
				cellBuffer[index] = fd;

				// A wide character also fills the next cell, when one exists, marked as its right
				// half.
				if (wide) {
					if (++index < length) {
						fd.RightHalfOfWideChar = true;
						cellBuffer[index] = fd;
					}
				}
			}
		}

		/// <summary>
		/// With useCurrentLine set and row equal to the cursor row, the slice comes from the
		/// private copy, which may hold characters knkgh wrote.
		/// </summary>
		public tilav cddin(int row, int column, int length, bool useCurrentLine) {
			lock (syncRoot) {
				if (useCurrentLine && row == afciy) {
					return currentLine.dgzeh(column, length);
				} else {
					return screen.duxmi(row, column, length);
				}
			}
		}

		public void mmoow() {
			screen.stlig();
		}

		public void akuhq() {
			screen.sejmv();
		}

	}

	/// <summary>
	/// PromptRegex recognises three prompt shapes at the end of a string; icvng uses its VAR group
	/// to turn a sample prompt into a general pattern.
	/// </summary>
	static class njssj {
		// https://en.wikipedia.org/wiki/Command_prompt#Windows_Command_Prompt
		private const string PromptEnd =
			// in case of appropriate '\r'
			"(?<END> \r)?";

		/// <summary>
		/// Appended to every generated pattern so a trailing space followed by a carriage return is
		/// also accepted.
		/// </summary>
		private const string OptionalEnd =
			// in case of appropriate ' '
			"( \r)?";

		private static readonly Regex PromptRegex;

		static njssj() {
			PromptRegex = new Regex(CombineAlternatives(new List<string> {
				@"[^@]+@[^:]+:(?<VAR>.*)[$#>] ?" + PromptEnd,  // common
				@"[^@]+@[^ ]+\ (?<VAR>.*)[$#>] ?" + PromptEnd, // $#>␣
				@"(?<LTR>[A-Za-z]):\\(?<VAR>.*)[>] ?" + PromptEnd // C:\>
			}));
		}

		/// <summary>
		/// Wraps each alternative in a group and anchors the whole at the end: ["a", "b"] becomes
		/// "((a)|(b))$".
		/// </summary>
		static string CombineAlternatives(List<String> patterns) {
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < patterns.Count; i++) {
				if (i > 0)
					sb.Append('|');
				sb.Append(String.Format("({0})", patterns[i]));
			}
			return String.Format("({0})$", sb);
		}

		/// <summary>
		/// "user@host:~/dir$ " gives VAR "~/dir", so the result is "regex:user@host:.*\$ ( \r)?".
		/// "C:\Users&gt;" gives LTR "C" and "regex:[A-Za-z]:\\.*&gt;( \r)?". With no match, or
		/// useRegex false, the prompt is returned as "string:" plus itself. Any END group is cut
		/// from the tail before escaping.
		/// </summary>
		public static String icvng(String prompt, Boolean useRegex) {
			if (useRegex) {
				Match match = PromptRegex.Match(prompt);
				Group var = match.Groups["VAR"];
				Group first = match.Groups["LTR"];
				Group last = match.Groups["END"];

				if (match.Success && var.Success) {

					if (first.Success && first.Index == 0 && first.Length == 1) {
						String v1 = prompt.Substring(first.Length, var.Index - first.Length);
						String v2 = prompt.Substring(var.Index + var.Length);

						if (last.Success) {
							v2 = v2.Substring(0, v2.Length - last.Length);
						}

						return String.Format("regex:[A-Za-z]{0}.*{1}{2}", EscapeText(v1), EscapeText(v2), OptionalEnd);
					} else {
						String v1 = prompt.Substring(0, var.Index);
						String v2 = prompt.Substring(var.Index + var.Length);

						if (last.Success) {
							v2 = v2.Substring(0, v2.Length - last.Length);
						}

						return "regex:" + EscapeText(v1) + ".*" + EscapeText(v2) + OptionalEnd;
					}
				}
			}
			return "string:" + prompt;
		}

		/// <summary>
		/// Regex.Escape turns a space into "\ "; it is put back as a plain space, which matches the
		/// same way.
		/// </summary>
		private static String EscapeText(String text) {
			return Regex.Escape(text)
				.Replace(@"\ ", @" ");
		}
	}

}
