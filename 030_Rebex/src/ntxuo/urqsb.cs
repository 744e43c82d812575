/*
 * Decides whether one script event's condition currently holds on the terminal screen. The
 * operations awwnf, bqmzt and hrxfg are composite: they build child urqsb objects for the event's
 * uhpcf and yamle operands on first use and combine their results with AND, OR and NOT. Leaf
 * events either search the text from Screen (qwoik, yldjd) or keep their own copy of a screen
 * region in lines, which wcvla updates character by character and ajamm then searches. ajamm
 * reports each success (unless the mucgw flag is set) and each failure to scriptInfo.wubhl. ymaiz
 * keeps the region buffer and screenArea in step with a screen resize.
 */
using System;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using Rebex.TerminalEmulation;

namespace ntxuo
{
	/// <summary>
	/// Holds the matching state of a script event.
	/// </summary>
	internal class urqsb
	{
		#region data

		/// <summary>
		/// Starting value of lastPosition, used until wcvla records a character position.
		/// </summary>
		private readonly Point noPosition;
		private sjxff scriptInfo;
		/// <summary>
		/// One StringBuilder per watched row, with index 0 being screen row gluha.Y; only allocated
		/// for lpnub and thxey, otherwise null, and then wcvla ignores characters.
		/// </summary>
		private StringBuilder[] lines;
		/// <summary>
		/// Watched rectangle built from gluha and rapxu; it stays empty when rapxu is Size.Empty,
		/// so it then contains no point.
		/// </summary>
		private Rectangle area;
		/// <summary>
		/// Full-screen rectangle for the five region operations only; for the others it has zero
		/// size, which makes ymaiz return early and isStartOnScreen fail.
		/// </summary>
		private Rectangle screenArea;
		private Point lastPosition;
		/// <summary>
		/// The first region scan searches every buffered row; later scans search only the row last
		/// written.
		/// </summary>
		private bool firstScan;
		private urqsb left;
		private urqsb right;
		private bool isMatch;
		private ScriptEvent scriptEvent;

		#endregion

		#region Public control data

		/// <summary>
		/// Y coordinate of <see cref="lastPosition"/>.
		/// </summary>
		public int shuzb { get { return this.lastPosition.Y; } }

		/// <summary>
		/// Gets a <see cref="Rebex.TerminalEmulation.ScriptEvent"/> associated with this class.
		/// </summary>
		public Rebex.TerminalEmulation.ScriptEvent cjdqy { get { return this.scriptEvent; } private set { scriptEvent = value; } }

		/// <summary>
		/// Gets the operation type.
		/// </summary>
		public okgvc maemt { get { return this.cjdqy.najvd; } }

		/// <summary>
		/// Gets internal script support functions.
		/// </summary>
		private xzslo Screen { get { return this.scriptInfo.nacaw; } }

		/// <summary>
		/// Gets an instance of <see cref="urqsb"/> initiated with <see cref="Rebex.TerminalEmulation.ScriptEvent.uhpcf"/>.
		/// </summary>
		public urqsb rpzsg
		{
			get
			{
				// Created on first access and cached; stays null when the event has no uhpcf
				// operand.
				if (this.left == null && cjdqy.uhpcf != null)
				{
					left = new urqsb(this.cjdqy.uhpcf, this.scriptInfo);
				}

				return this.left;
			}
		}

		/// <summary>
		/// Gets an instance of <see cref="urqsb"/> initiated with <see cref="Rebex.TerminalEmulation.ScriptEvent.yamle"/>.
		/// </summary>
		public urqsb byszl
		{
			get
			{
				if (this.right == null && cjdqy.yamle != null)
				{
					right = new urqsb(this.cjdqy.yamle, this.scriptInfo);
				}

				return this.right;
			}
		}

		/// <summary>
		/// Gets or sets whether the the current event is a sufficient match.
		/// </summary>
		public bool uwdhp
		{
			get
			{
				// Composite operations derive their result from the children on every read and
				// ignore isMatch; hrxfg looks only at the left child.
				switch (this.cjdqy.najvd)
				{
					case okgvc.awwnf:
						// both need to be a match
						return rpzsg.uwdhp & byszl.uwdhp;
					case okgvc.bqmzt:
						return this.rpzsg.uwdhp | this.byszl.uwdhp;
					case okgvc.hrxfg:
						// negation
						return !rpzsg.uwdhp;
				}

				return this.isMatch;
			}

			set
			{
				// Composite results are derived, so only leaf events store a value.
				switch (this.cjdqy.najvd)
				{
					case okgvc.awwnf:
					case okgvc.bqmzt:
					case okgvc.hrxfg:
					{
						throw new System.InvalidOperationException("Cannot set IsMatch on operation ScriptEvent.");
					}

					default:
					{
						isMatch = value;
						break;
					}
				}
			}
		}

		#endregion

		public urqsb(Rebex.TerminalEmulation.ScriptEvent scriptEvent, sjxff scriptInfo)
		{
			this.cjdqy = scriptEvent;
			this.scriptInfo = scriptInfo;

			this.noPosition = new Point(-1, -1);
			this.lastPosition = noPosition;   // null coords
			this.firstScan = true;

			// preinit buffers
			switch (this.maemt)
			{
				case okgvc.lpnub:
				{
					// Copies rapxu.Height rows of rapxu.Width characters starting at gluha; for
					// gluha (5,2) and size 10x3 this is screen rows 2 to 4, columns 5 to 14.
					this.lines = new StringBuilder[this.cjdqy.rapxu.Height];
					this.fillLines(0, this.cjdqy.gluha, this.cjdqy.rapxu.Width);
					break;
				}

				case okgvc.thxey:
				{
					// Watches the whole screen and writes the screen size back into the event, so
					// the rapxu check below builds a full-screen area.
					this.lines = new StringBuilder[this.Screen.tocvh];
					this.fillLines(0, new Point(0, 0), this.Screen.dfjqg);
					scriptEvent.rapxu = new Size(this.Screen.dfjqg, this.Screen.tocvh);
					break;
				}
			}

			switch (this.maemt)
			{
				case okgvc.thxey:
				case okgvc.etond:
				case okgvc.lpnub:
				case okgvc.xolyi:
				case okgvc.pmcvq:
					{
						// full screen scanning
						this.screenArea = new Rectangle(0, 0, Screen.dfjqg, Screen.tocvh);
						break;
					}
			}

			// Must follow the switch above, because thxey sets rapxu there.
			if (scriptEvent.rapxu != System.Drawing.Size.Empty)
			{
				this.area = new Rectangle(
					scriptEvent.gluha.X,
					scriptEvent.gluha.Y,
					scriptEvent.rapxu.Width,
					scriptEvent.rapxu.Height);
			}
		}

		public void ymaiz(Size size)
		{
			if (this.screenArea.Width == 0 || this.screenArea.Height == 0)
			{
				return;
			}

			// Rows are kept by copying references, then each kept row is padded or trimmed; from
			// width 80 to 100 each row gains 20 spaces, from 80 to 60 characters 60 to 79 are
			// removed. Added rows are then read fresh from the screen.
			if (this.maemt == ntxuo.okgvc.thxey)
			{
				var oldLines = this.lines;
				var oldWidth = oldLines[0].Length;
				if (size.Height != this.lines.Length)
				{
					this.lines = new StringBuilder[size.Height];
					Array.Copy(oldLines, this.lines, Math.Min(oldLines.Length, this.lines.Length));
				}

				var difference = Math.Abs(size.Width - oldWidth);
				var count = Math.Min(oldLines.Length, this.lines.Length);
				for (var row = 0; row < count; row++)
				{
					if (oldWidth < size.Width)
					{
						this.lines[row].Append("".PadRight(difference, ' '));
					}
					else
					{
						if (oldWidth > size.Width)
						{
							this.lines[row].Remove(size.Width, difference);
						}
					}
				}

				if (this.lines.Length > oldLines.Length)
				{
					this.fillLines(oldLines.Length, new System.Drawing.Point(0, 0), Screen.dfjqg);
				}
			}

			this.screenArea = new Rectangle(0, 0, this.Screen.dfjqg, this.Screen.tocvh);
		}

		private void fillLines(int startRow, Point origin, int width)
		{
			for (var row = startRow; row < lines.Length; row++)
			{
				// Origin row and column are added to the buffer row, so buffer row r holds screen
				// row origin.Y + r.
				lines[row] = new StringBuilder(Screen.cuxcy(origin.Y + row, origin.X, width));
			}
		}

		public void wcvla(char character, int row, int column)
		{
			switch (this.maemt)
			{
				case okgvc.awwnf:
				case okgvc.bqmzt:
					rpzsg.wcvla(character, row, column);
					byszl.wcvla(character, row, column);
					break;

				case okgvc.hrxfg:
					rpzsg.wcvla(character, row, column);
					break;

				default:
					if (this.lines == null)
					{
						break;
					}

					// The position is recorded even when it lies outside the area, so oetwa then
					// returns null.
					lastPosition = new Point(column, row);
					if (!area.Contains(lastPosition))
					{
						break;
					}

					int offset;
					offset = column - this.cjdqy.gluha.X;
					// Converts screen coordinates to buffer coordinates and replaces one
					// character; with gluha (5,2), a character at row 3, column 7 goes to lines[1]
					// at offset 2.
					this.lines[row - cjdqy.gluha.Y].Remove(offset, 1).Insert(offset, character);
					break;
			}
		}

		public string oetwa()
		{
			// Returns the buffered row holding the last written position, or null when that
			// position is outside the area.
			return !area.Contains(this.lastPosition) ? null : lines[this.lastPosition.Y - this.cjdqy.gluha.Y].ToString();
		}

		public string[] ghnzw()
		{
			var res = new string[this.lines.Length];
			for (var row = 0; row < this.lines.Length; row++)
			{
				res[row] = lines[row].ToString();
			}

			return res;
		}

		/// <summary>
		/// Marks this node as matched when its operation equals the given one and returns true
		/// without descending; otherwise searches rpzsg and, when present, byszl, returning true if
		/// any of them was marked.
		/// </summary>
		public bool fbycv(okgvc operation)
		{
			if (this.maemt == operation)
			{
				uwdhp = true;
				return true;
			}

			if (this.rpzsg == null)
			{
				return false;
			}

			var result = rpzsg.fbycv(operation);
			if (this.byszl != null)
			{
				result |= byszl.fbycv(operation);
			}

			return result;
		}

		public bool ajamm()
		{
			var success = false;
			var location = new Point(-1, -1);
			Match match = null;
			switch (this.maemt)
			{
				case ntxuo.okgvc.awwnf:
				{
					// The non-short-circuit & and | evaluate both children, so each child reports
					// its own success or failure.
					success = this.rpzsg.ajamm() & this.byszl.ajamm();
					break;
				}

				case ntxuo.okgvc.bqmzt:
				{
					success = this.rpzsg.ajamm() | this.byszl.ajamm();
					break;
				}

				case ntxuo.okgvc.hrxfg:
				{
					success = !this.rpzsg.ajamm();
					break;
				}

				case ntxuo.okgvc.xarvg:
				case ntxuo.okgvc.imlhb:
				{
					// A match latches in uwdhp, because tryMatch sets it; later calls skip the
					// rescan and compute no location, since location is set only on the transition
					// to a match.
					var wasMatch = this.uwdhp;
					if (!this.uwdhp)
					{
						tryMatch(this.Screen.qwoik, out match);
					}

					success = this.uwdhp;
					if (!success || wasMatch)
					{
						break;
					}

					if (this.maemt == okgvc.xarvg)
					{
						// Location is the cursor column minus the text length; with the cursor at
						// column 20 and text "abc" it is column 17.
						location = new Point(Screen.tkneq - this.cjdqy.hajvp.Length, Screen.bgmoo);
						break;
					}

					location = new Point(this.Screen.tkneq - match.Length, this.Screen.bgmoo);
					break;
				}

				case ntxuo.okgvc.hnhhr:
				{
					success = tryMatch(this.Screen.qwoik, out match);
					this.scriptInfo.wubhl.IsPrompt = success;
					if (success)
					{
						location = new Point(Screen.tkneq - match.Length, Screen.bgmoo);
					}

					break;
				}

				case ntxuo.okgvc.xbmxt:
				{
					var text = this.Screen.qwoik;
					if (text.Length > 0)
					{
						// Succeeds only when the written text ends with a newline, and records the
						// result as IsLine.
						success = text[text.Length - 1] == '\n';
					}

					this.scriptInfo.wubhl.IsLine = success;
					break;
				}

				case ntxuo.okgvc.qnhov:
				{
					// Latches once yxqso has been seen true, while kolzp below reports only the
					// current value.
					this.uwdhp |= this.Screen.yxqso;
					success = this.uwdhp;
					break;
				}

				case ntxuo.okgvc.kolzp:
				{
					success = Screen.yxqso;
					if (success)
					{
						location = new Point(Screen.tkneq - 1, Screen.bgmoo);
					}

					break;
				}

				case ntxuo.okgvc.qkezk:
				{
					success = containsText(this.Screen.yldjd);
					if (success)
					{
						location = new Point(Screen.tkneq - this.cjdqy.hajvp.Length, Screen.bgmoo);
					}

					break;
				}

				case ntxuo.okgvc.etond:
				{
					if (!this.isStartOnScreen())
					{
						return false;
					}

					var line = this.getLineFrom(this.cjdqy.gluha.Y, this.cjdqy.gluha.X);
					success = line.StartsWith(cjdqy.hajvp, StringComparison.Ordinal);
					if (success)
					{
						location = new Point(cjdqy.gluha.X, cjdqy.gluha.Y);
					}

					break;
				}

				case ntxuo.okgvc.thxey:
				case ntxuo.okgvc.lpnub:
				{
					if (this.maemt == ntxuo.okgvc.thxey)
					{
						// Refreshes size and area from the current screen before each full-screen
						// scan.
						this.cjdqy.rapxu = new Size(this.Screen.dfjqg, this.Screen.tocvh);
						area = new Rectangle(this.cjdqy.gluha.X, cjdqy.gluha.Y, this.cjdqy.rapxu.Width, cjdqy.rapxu.Height);
					}

					if (!this.isStartOnScreen())
					{
						return false;
					}

					if (!isAreaOnScreen())
					{
						return false;
					}

					if (this.firstScan)
					{
						var rows = this.ghnzw();
						// The loop does not stop at the first hit, so the last matching row gives
						// the location; with hits in rows 0 and 2 the reported row is gluha.Y + 2.
						for (var row = 0; row < rows.Length; row++)
						{
							var index = rows[row].IndexOf(cjdqy.hajvp, StringComparison.Ordinal);
							if (index >= 0)
							{
								success = true;
								location = new Point(cjdqy.gluha.X + index, cjdqy.gluha.Y + row);
							}
						}

						this.firstScan = false;
						break;
					}

					// Later scans look only at the row last changed by wcvla.
					var lastLine = this.oetwa();
					if (lastLine == null)
					{
						break;
					}

					var position = lastLine.IndexOf(cjdqy.hajvp, StringComparison.Ordinal);
					if (position < 0)
					{
						break;
					}

					success = true;
					location = new Point(cjdqy.gluha.X + position, shuzb);
					break;
				}

				case ntxuo.okgvc.xolyi:
				{
					if (!this.isStartOnScreen())
					{
						return false;
					}

					success = Screen.tkneq == this.cjdqy.gluha.X && Screen.bgmoo == cjdqy.gluha.Y && Screen.ckpnh;
					if (success)
					{
						location = new Point(this.Screen.tkneq, Screen.bgmoo);
					}

					break;
				}

				case ntxuo.okgvc.pmcvq:
				{
					if (!isStartOnScreen())
					{
						return false;
					}

					if (!isAreaOnScreen())
					{
						return false;
					}

					var locationPoint = new Point(this.Screen.tkneq, Screen.bgmoo);
					success = this.area.Contains(locationPoint) && Screen.ckpnh;
					if (success)
					{
						location = locationPoint;
					}

					break;
				}

				case ntxuo.okgvc.oqtxy:
				{
					// oqtxy compares lmuns with scriptInfo.icbej; igoit below compares it with the
					// ticks elapsed since scriptInfo.guhmv.
					success = this.cjdqy.lmuns <= scriptInfo.icbej;
					break;
				}

				case ntxuo.okgvc.igoit:
				{
					success = this.cjdqy.lmuns <= System.Environment.TickCount - scriptInfo.guhmv;
					break;
				}

				default:
				{
					success = this.uwdhp;
					break;
				}
			}

			// The mucgw flag only suppresses success reports; failures are always reported.
			var report = (this.cjdqy.epthl & jftfh.mucgw) == 0;
			if (success && report)
			{
				this.scriptInfo.wubhl.zdyqm(cjdqy, location, match);
			}
			else if (!success)
			{
				this.scriptInfo.wubhl.jcwmq(cjdqy);
			}

			return success;
		}

		private bool isAreaOnScreen()
		{
			return this.screenArea.Contains(this.area) || this.area.Equals(this.screenArea);
		}

		private bool isStartOnScreen()
		{
			// false if start out of screen
			return this.screenArea.Contains(this.cjdqy.gluha);
		}

		private bool containsText(string text)
		{
			Match match;
			return tryMatch(text, out match);
		}

		/// <summary>
		/// Gets match info regardless of <see cref="uwdhp"/> and might change it.
		/// </summary>
		private bool tryMatch(string text, out Match match)
		{
			match = null;

			switch (this.maemt)
			{
				case okgvc.hnhhr:
					{
					// The prompt regex must end exactly at the end of the text; for text "x$ " a
					// match at index 1 of length 2 ends at 3, the text length, so it succeeds.
					match = this.scriptInfo.ipdjo.Match(text);
					if (match.Success && match.Index + match.Length == text.Length)
					{
						return true;
					}

					return false;
					}

				case okgvc.imlhb:
					{
					match = cjdqy.lpyhv.Match(text);
					if (!match.Success)
					{
						return false;
					}

					// Setting uwdhp here is what makes the xarvg and imlhb results latch in ajamm.
					this.uwdhp = true;
					return true;
					}

				case okgvc.xarvg:
				case okgvc.qkezk:
					{
					if (text.IndexOf(cjdqy.hajvp, System.StringComparison.Ordinal) < 0)
					{
						return false;
					}

					uwdhp = true;
					return true;
					}

				default:
					{
					return false;
					}
			}
		}

		private string getLineFrom(int row, int column)
		{
			// read up to the end of the line
			var length = Screen.dfjqg - column;
			return getText(row, column, length);
		}

		private string getText(int row, int column, int length)
		{
			return Screen.cuxcy(row, column, length);
		}
	}
}
