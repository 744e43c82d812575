/*
 * Splits a command line into arguments, switches and a trailing redirection, then expands
 * $variables in the arguments. The constructor does the work in one character-by-character pass.
 * That pass is driven by a ParseState value, a quote kind and an escape flag. Finished tokens go
 * through AddArgument and AddSwitch so that the combined list keeps the order in which arguments
 * and switches appeared. A second pass rewrites the collected arguments from the supplied
 * dictionary, and the properties and rfzgu only read the results afterwards.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Rebex;
using Rebex.Net;
using Rebex.Net.Servers;

namespace grcdc
{
	/// <summary>
	/// Extended string parser
	/// </summary>
	class jcyzf
	{
		string commandText;
		/// <summary>
		/// Arguments, switches, and both together in source order; AddArgument and AddSwitch keep
		/// the combined list in step with the other two.
		/// </summary>
		List<String> rptyv, thmbw, fzolc;
		/// <summary>
		/// Text from the first unquoted '&gt;' or '|' to the end, including that character; stays
		/// null when there is none.
		/// </summary>
		string redirection;

		enum ParseState
		{
			Start,
			Argument,
			ShortSwitch,
			LongSwitch,
			QuotedShortSwitch,
			Redirection
		}

		/// <summary>
		/// Gets a full command string.
		/// </summary>
		public string ltrtd
		{
			get { return commandText; }
		}

		/// <summary>
		/// Gets a list of existing command arguments (does not include non-existing values for optional arguments)
		/// </summary>
		public List<String> vpegv
		{
			get { return rptyv; }
		}

		/// <summary>
		/// Gets a list of switches. Excludes any text in optional arguments which belong to non-existing values.
		/// </summary>
		public List<String> zqxkd
		{
			get { return thmbw; }
		}

		/// <summary>
		/// Gets a list of switches and existing command arguments
		/// </summary>
		public List<String> ndgxg
		{
			get { return fzolc; }
		}

		/// <summary>
		/// Gets a value of unammed value.
		/// </summary>
		public string pevre
		{
			get { return redirection; }
		}

		/// <summary>
		/// Gets switch value
		/// </summary>
		/// <param name="switchName">Switch name</param>
		/// <returns>switch value. empty string if not assigned. null if not found</returns>
		public string rfzgu(string switchName)
		{
			if (switchName == null)
				return null;

			foreach (string switchArg in thmbw)
			{
				// Matches by prefix, so the first entry equal to the name or of the form
				// name=value wins; for name "o", "o=5" gives "5", "o" gives "", and "out" is
				// skipped.
				if (switchArg.StartsWith(switchName))
				{
					if (switchArg.Length == switchName.Length)
						return "";

					if (switchArg[switchName.Length] == '=')
						return switchArg.Substring(switchName.Length + 1);
				}
			}

			return null;
		}

		void AddArgument(string argument)
		{
			rptyv.Add(argument);
			fzolc.Add(argument);
		}

		void AddSwitch(string switchArg)
		{
			thmbw.Add(switchArg);
			fzolc.Add(switchArg);
		}

		/// <summary>
		/// Command string parser
		/// </summary>
		/// <param name="cmd">command to parse</param>
		/// <param name="vars">dictionary of variables</param>
		/// <param name="hdash">recognize dash (-) </param>
		public jcyzf(string cmd, Dictionary<string, String> vars, bool hdash) :
			this(cmd != null ? new StringBuilder(cmd) : null, vars, hdash)
		{
		}

		/// <summary>
		/// Command string parser
		/// </summary>
		/// <param name="cmd">command to parse</param>
		/// <param name="vars">dictionary of variables</param>
		/// <param name="hdash">recognize dash (-) </param>
		public jcyzf(StringBuilder cmd, Dictionary<string, String> vars, bool hdash)
		{
			if (cmd == null)
				throw new ArgumentNullException(cf.cu(30787));

			if (vars == null)
				throw new ArgumentNullException(cf.cu(30797));

			commandText = cmd.ToString();
			rptyv = new List<string>();
			thmbw = new List<string>();
			fzolc = new List<string>();
			ParseState state = ParseState.Start;
			// 0 means outside quotes, 1 inside single quotes, 2 inside double quotes.
			int quoteType = 0;
			bool escaped = false;
			StringBuilder token = new StringBuilder();

			for (int i = 0; i < cmd.Length; i++)
			{
				char c = cmd[i];
				// Tab counts as a space; every other control character is dropped.
				if (c < 32) { if (c == '\t') c = ' '; else continue; }

				char m = c;

				if (escaped)
				{
					escaped = false;
					// An escaped character is forced into the default branch so it is taken
					// literally; for example "\-x" becomes the argument "-x" rather than a switch.
					m = (char)0xff;

					if (c == '$' && vars != null)
					{
						if (state == ParseState.Argument || state == ParseState.Start)
						{
							state = ParseState.Argument;
							// An escaped '$' at argument position is written as this text rather
							// than as a plain '$'.
							token.Append(cf.cu(30801));
							continue;
						}
					}
				}

				switch (m)
				{
					case '\\':
						escaped = true;
						break;

					case '\"':
					case '\'':

						if (state == ParseState.Start)
							state = ParseState.Argument;

						int quote = (c == '\"' ? 2 : 1);

						if (quoteType == 0)
						{
							quoteType = quote;
							if (state == ParseState.ShortSwitch)
								state = ParseState.QuotedShortSwitch;
							break;
						}

						// The other quote kind inside a quoted span is literal text.
						if (quoteType != quote)
						{
							token.Append(c);
							break;
						}

						// Two matching quotes in a row inside a span give one literal quote, as in
						// 'it''s'.
						if (i + 1 < cmd.Length && cmd[i + 1] == c) // escape
						{
							i++;
							token.Append(c);
							break;
						}

						quoteType = 0;
						break;

					case '-': // recognize '--'
						if (hdash)
						{
							if (state == ParseState.Start)
							{
								// With hdash set, "--name" starts a long switch kept whole and a
								// single dash starts short switches; a dash elsewhere is ordinary
								// text.
								if (i < cmd.Length - 1 && cmd[i + 1] == c)
								{
									state = ParseState.LongSwitch;
									i++;
									continue;
								}
								else
								{
									state = ParseState.ShortSwitch;
									continue;
								}
							}
							else
							{
								token.Append(c);
							}

							break;
						}
						goto default;

					case ' ':
					case '>':
					case '|':
						if (quoteType > 0)
						{
							token.Append(c);
							break;
						}

						// Once a redirection starts, everything to the end, spaces included,
						// belongs to it.
						if (state == ParseState.Redirection)
						{
							token.Append(c);
							break;
						}

						if (state == ParseState.Argument)
							AddArgument(token.ToString());

						else if (state == ParseState.LongSwitch)
							AddSwitch(token.ToString());

						// Clearing here also ends a short-switch group, whose letters were already
						// added one at a time.
						token.Length = 0;

						if (c == '>' || c == '|')
						{
							state = ParseState.Redirection;
							token.Append(c);
						}
						else
						{
							state = ParseState.Start;
						}
						break;

					default:
						if (state == ParseState.Start)
							state = ParseState.Argument;

						if (state == ParseState.ShortSwitch)
							AddSwitch(c.ToString());
						else
							token.Append(c);
						break;
				}
			}

			// Flushes the last token, which has no separator after it.
			if (token.Length > 0)
			{
				if (state == ParseState.Argument)
					AddArgument(token.ToString());

				else if (state == ParseState.LongSwitch)
					AddSwitch(token.ToString());

				else if (state == ParseState.Redirection)
					redirection = token.ToString();
			}

			// parse variables
			if (vars != null)
			{
				for (int argIndex = 0; argIndex < rptyv.Count; argIndex++)
				{
					string argt = rptyv[argIndex];
					if (argt.IndexOf('$') < 0)
						continue;

					// Each space-separated piece is expanded on its own; a piece shorter than two
					// characters cannot hold a '$' plus a name.
					string[] split = argt.Split(' ');
					bool touched = false;

					for (int partIndex = 0; partIndex < split.Length; partIndex++)
					{
						string item = split[partIndex];
						if (item.Length < 2)
							continue;

						int pos = 0;
						while ((pos = item.IndexOf('$', pos)) >= 0)
						{
							int apos = pos + 1;

							while (apos < item.Length)
							{
								char c = xtexa.zibek(item[apos]);
								// Name characters are tested after passing through xtexa.zibek,
								// but the key looked up is the original text.
								if (c >= 'a' && c <= 'z' || c >= '0' && c <= '9' || c == '?' || c == '_')
								{
									apos++;
								}
								else
								{
									break;
								}
							}

							int varnameLen = apos - pos - 1;

							if (varnameLen > 0)
							{
								touched = true;
								string key = item.Substring(pos + 1, varnameLen);
								string value;

								if (!vars.TryGetValue(key, out value))
									value = "";

								item = item.Substring(0, pos) + value + item.Substring(apos);
								// Scanning resumes after the inserted value, so a '$' inside it is
								// not expanded again; with vars {x: "1"}, "a$x.b" becomes "a1.b".
								pos += value.Length;
							}
							else // $$
							{
								// A '$' without a name is kept, and a character with code 7 right
								// after it is removed.
								pos++;
								if (pos >= item.Length)
									break;

								if (item[pos] == 7)
								{
									item = item.Substring(0, pos) + item.Substring(pos + 1);
									touched = true;
								}
							}
						}

						split[partIndex] = item;
					}

					if (!touched)
						continue;

					// An argument that expands to nothing is dropped, and the index steps back so
					// the next argument is not skipped.
					if ((split.Length == 1) && (split[0] == ""))
					{
						rptyv.RemoveAt(argIndex);
						argIndex--;
						continue;
					}

					// Only changed arguments are rebuilt; untouched ones keep their original text.
					rptyv[argIndex] = String.Join(cf.cu(30814), split);
				}
			}
		}
	}
}
