/*
 * Runs commands on a remote shell over a channel and splits the output stream into per-command
 * responses. It finds each response's end either from a marker printed after each command
 * (well-known shell mode, set up by probing in DetectKnownShell) or from a user-supplied prompt
 * pattern (prompt mode). Incoming data goes from Receive into a shared buffer, optionally through
 * escape-sequence stripping. FindResponseEnd records where the response stops in responseEnd and
 * promptLength, and the read methods dequeue text up to that point. SendCommand needs the previous
 * response fully read, and a syncRoot flag allows only one public operation at a time.
 */
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Rebex;

namespace Rebex.TerminalEmulation
{
	public abstract class Shell
	{
		/// <summary>
		/// Only this many trailing characters of the buffer are searched for a prompt or question
		/// prompt.
		/// </summary>
		private const int PromptSearchLength = 1024;

		/// <summary>
		/// Settle times are passed to Poll, scaled by 1000, after a possible response end is found.
		/// Any further data means the apparent end was not final.
		/// </summary>
		private const int ShortSettleTime = 50;

		private const int LongSettleTime = 100;

		/// <summary>
		/// Within this many ticks of the last received data, ReadChar holds back text that may be
		/// the start of the marker.
		/// </summary>
		private const int EchoWaitTime = 500;

		private const int LineWaitTime = 200;

		/// <summary>
		/// Not a named ShellMode value; the Mode getter reports any negative mode as
		/// WellKnownShell.
		/// </summary>
		private const ShellMode RemoteExecuteMode = (ShellMode)(-1);

		/// <summary>
		/// Returned by ReadChar at end of response or connection, and stored in pendingChar to mean
		/// "nothing pending".
		/// </summary>
		public const char EndOfResponse = '\uFFFF';

		private bool connected;

		private readonly Channel channel;

		private readonly TerminalOptions options;

		private ShellMode mode;

		private readonly EscapeSequenceDetector outputTranslator;

		private readonly EscapeSequenceDetector echoTranslator;

		private int lastActivity;

		/// <summary>
		/// Cached tail of the buffer for prompt searches; set to null whenever the buffer changes,
		/// so it gets rebuilt.
		/// </summary>
		private string searchTail;

		/// <summary>
		/// A value of 0 or more is the buffer index where the response ends and the prompt or
		/// marker begins. -1 means searched and not found since the last data, -2 means a search is
		/// needed, and -3 means the initial prompt is still awaited. Receive turns any negative
		/// value into -2.
		/// </summary>
		private int responseEnd;

		/// <summary>
		/// Number of characters from responseEnd that belong to the prompt or marker line;
		/// SendCommand and RemoveResponse drop them before the next command.
		/// </summary>
		private int promptLength;

		private bool promptMatched;

		private string lastMatchedPrompt;

		private int exitCode;

		/// <summary>
		/// Unique per DetectKnownShell call because it contains the tick count, so ordinary output
		/// is unlikely to contain it.
		/// </summary>
		private string marker;

		private string prompt;

		private Regex promptRegex;

		private bool echoesCommand;

		private bool isDos;

		private string commandPrefix;

		private string commandSuffix;

		private string redirectSuffix;

		private bool stripEscapes;

		/// <summary>
		/// Holds a CR that ReadChar has seen but not yet returned, or a character read while
		/// deciding what to do with that CR.
		/// </summary>
		private char pendingChar;

		private bool operationPending;

		private object syncRoot;

		private readonly StringBuilder buffer = new StringBuilder();

		/// <summary>
		/// Staging area for data that must pass through the escape translator before it is appended
		/// to buffer.
		/// </summary>
		private readonly StringBuilder rawBuffer = new StringBuilder();

		/// <summary>
		/// Holds the command line as the echo shows it, rebuilt by ProcessEcho.
		/// </summary>
		private readonly StringBuilder echoBuffer = new StringBuilder();

		/// <summary>
		/// Values of 0 or less mean no timeout, because every timeout check requires timeout &gt;
		/// 0.
		/// </summary>
		private int timeout = 60000;

		protected Shell(ShellChannel channel)
		{
			this.syncRoot = new object();
			this.connected = true;
			this.channel = new Channel();
			this.channel.SetChannel(channel);
			this.options = new TerminalOptions();
			this.channel.SetOptions(this.options);
			this.outputTranslator = new EscapeSequenceDetector(this.options);
			this.echoTranslator = new EscapeSequenceDetector(this.options);
			// A channel still waiting for its first prompt starts in state -3, so IsRunning
			// reports false and a prompt-mode SendCommand first reads the welcome text.
			if ((channel.Options & ShellChannelOptions.AwaitingPrompt) != 0)
			{
				this.responseEnd = -3;
			}
			else
			{
				this.responseEnd = -2;
			}
			if ((channel.Options & ShellChannelOptions.RemoteExecute) != 0)
			{
				this.mode = RemoteExecuteMode;
			}
			this.Prompt = null;
			this.stripEscapes = true;
			// Starts with no pending character.
			this.pendingChar = '\uffff';
		}

		/// <summary>
		/// Escapes regex metacharacters, turns '*' into ".*" and '?' into ".", then anchors the
		/// result. For example, "a*?$" becomes "a.*.\$$".
		/// </summary>
		private static string MaskToRegex(string mask)
		{
			StringBuilder result = new StringBuilder();
			for (int i = 0; i < mask.Length; i++)
			{
				char c = mask[i];
				if (c < ' ')
				{
					throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Prompt contains invalid character 0x{0:X2} at position {1}.", (int)c, i), "value");
				}
				if ("$()+.[\\^{}|".IndexOf(c) >= 0)
				{
					result.Append('\\');
				}
				else if (c == '*')
				{
					result.Append('.');
				}
				else if (c == '?')
				{
					c = '.';
				}
				result.Append(c);
			}
			result.Append('$');
			return result.ToString();
		}

		/// <summary>
		/// Escapes every regex metacharacter, including '*' and '?', so the text matches literally
		/// at the end of a line.
		/// </summary>
		private static string StringToRegex(string text)
		{
			StringBuilder result = new StringBuilder();
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (c < ' ')
				{
					throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Prompt contains invalid character 0x{0:X2} at position {1}.", (int)c, i), "value");
				}
				if ("$()+.[\\^{}|*?".IndexOf(c) >= 0)
				{
					result.Append('\\');
				}
				result.Append(c);
			}
			result.Append('$');
			return result.ToString();
		}

		/// <summary>
		/// Adds a '$' anchor unless the pattern already ends with an unescaped '$'. Counting the
		/// backslashes before the final '$' decides this: "ab$" is left as it is, but "ab\$" has
		/// one backslash, an odd count, so it becomes "ab\$$".
		/// </summary>
		private static string AnchorRegex(string pattern)
		{
			if (!pattern.EndsWith("$", StringComparison.Ordinal))
			{
				return pattern + "$";
			}
			int index = pattern.Length - 2;
			for (; index >= 0; index--)
			{
				if (pattern[index] != '\\')
				{
					break;
				}
			}
			// Length minus index equals the backslash count plus 2, so an odd value means an odd
			// number of backslashes, which makes the '$' literal.
			if (((pattern.Length - index) & 1) != 0)
			{
				return pattern + "$";
			}
			return pattern;
		}

		/// <summary>
		/// Any text that is not an invariant-culture integer gives 0.
		/// </summary>
		private static int ParseExitCode(string text)
		{
			try
			{
				return int.Parse(text, CultureInfo.InvariantCulture);
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// Not reentrant: a public method that calls another locking method gets "Another operation
		/// is pending." So internal callers use ReadInternal, which does not lock.
		/// </summary>
		private void BeginOperation()
		{
			lock (this.syncRoot)
			{
				if (this.operationPending)
				{
					throw new TerminalException(TerminalExceptionStatus.OperationFailure, "Another operation is pending.");
				}
				this.operationPending = true;
			}
		}

		private void EndOperation()
		{
			lock (this.syncRoot)
			{
				this.operationPending = false;
			}
		}

		public void Close()
		{
			this.channel.Close();
			this.connected = false;
		}

		/// <summary>
		/// Attempts to determine exit code of process that is executed in the terminal's channel.
		///  </summary>
		/// <returns> The exit code.</returns>
		public int GetExitCode()
		{
			// DOS-like shells print no status marker, so the code is queried explicitly, but only
			// after the previous response has been fully read.
			if (this.isDos && this.responseEnd == 0)
			{
				this.SendCommand("echo %ERRORLEVEL%");
				string text = this.ReadAll();
				int lineEnd = text.IndexOf('\n');
				if (lineEnd > 0)
				{
					// An empty separator array makes TrimEnd remove trailing whitespace, including
					// a CR left before the line feed.
					text = text.Substring(0, lineEnd).TrimEnd(new char[0]);
					this.exitCode = Shell.ParseExitCode(text);
				}
			}
			return this.channel.GetExitCode(this.exitCode);
		}

		/// <summary>
		/// Probes the remote shell with a series of commands and configures the marker, prefix and
		/// suffixes that later commands get. Each probe depends on what earlier ones found, and any
		/// unexpected reply throws an unsupported-shell exception.
		/// </summary>
		protected void DetectKnownShell()
		{
			this.responseEnd = 0;
			this.promptRegex = null;
			this.prompt = null;
			this.mode = ShellMode.WellKnownShell;
			int tickCount = Environment.TickCount;
			// Sending the marker split as "y" + base + ":0" means the expected output is "y"
			// followed by the marker. If the shell echoes the command, the text in front of the
			// first marker is "echo y" instead.
			string markerBase = "qz-" + tickCount.ToString("X8", CultureInfo.InvariantCulture) + "-";
			this.marker = markerBase + ":";
			this.SendCommand("echo y" + markerBase + ":0");
			string response = this.ReadInternal(false, null);
			if (response == null)
			{
				throw new TerminalException(TerminalExceptionStatus.OperationFailure, "Unsupported shell - echo command not supported.");
			}
			// RemoveResponse drops the marker and the rest of the echoed line, then the real
			// output is read.
			if (response.EndsWith("echo y", StringComparison.Ordinal))
			{
				this.echoesCommand = true;
				this.RemoveResponse();
				response = this.ReadInternal(false, null);
				if (response != "y")
				{
					throw new TerminalException(TerminalExceptionStatus.OperationFailure, "Unsupported shell - unexpected echo command output.");
				}
			}
			this.SendCommand("echo $? ; echo " + markerBase + ":0");
			string[] cshErrors = new string[] { "Illegal variable name.", "Variable syntax" };
			// The csh error texts are passed as question prompts so the read also ends when csh
			// rejects "$?" and prints no marker.
			response = this.ReadInternal(false, cshErrors);
			// A shell that does not split on ';' echoes everything literally, so the text in front
			// of the marker is "$? ; echo ". This is taken as DOS-like, and the prompt is then set
			// to the marker itself.
			if (response == "$? ; echo ")
			{
				this.SendCommand("set PROMPT=" + this.marker);
				this.isDos = true;
				response = this.ReadInternal(false, null);
				this.SendCommand("echo %ERRORLEVEL%");
				response = this.ReadInternal(false, null);
				if (!response.StartsWith("0\n", StringComparison.Ordinal))
				{
					throw new TerminalException(TerminalExceptionStatus.OperationFailure, "Unsupported shell - looks DOS-like but does not report exit code.");
				}
				this.commandSuffix = " 2>&1";
				return;
			}
			string shellName = null;
			string statusVariable = "?";
			// csh-style error: the marker was never printed, so the question-prompt end is
			// accepted as matched, and $status holds the exit code.
			if (response == "Variable syntax\n" || response == "Illegal variable name.\n")
			{
				this.promptMatched = true;
				shellName = "-csh";
				statusVariable = "status";
			}
			else
			{
				// An empty line means $? expanded to nothing, so $status is tried instead.
				if (response == "\n")
				{
					this.SendCommand("echo $status ; echo " + markerBase + ":0");
					response = this.ReadInternal(false, null);
					statusVariable = "status";
				}
				if (response != "0\n")
				{
					throw new TerminalException(TerminalExceptionStatus.OperationFailure, "Unsupported shell - unable to determine exit code.");
				}
			}
			// The suffix prints the marker followed by the exit status after each command.
			// FindResponseEnd parses those digits into exitCode.
			this.commandSuffix = " ; echo " + markerBase + ":$" + statusVariable;
			// For echoing shells a prefix is also built that echoes the marker text and the status
			// variable before the command.
			if (this.echoesCommand)
			{
				string[] prefixParts = new string[5];
				prefixParts[0] = "echo ";
				prefixParts[1] = this.marker;
				prefixParts[2] = ":$";
				prefixParts[3] = statusVariable;
				prefixParts[4] = " ; ";
				this.commandPrefix = string.Concat(prefixParts);
			}
			else if (shellName == null)
			{
				// $0 gives the login shell name with its leading '-', which picks the redirection
				// style; other names are rejected.
				this.SendCommand("echo $0");
				response = this.ReadInternal(false, null);
				char[] lineBreaks = new char[2];
				lineBreaks[0] = '\n';
				lineBreaks[1] = '\r';
				shellName = response.TrimEnd(lineBreaks);
				switch (shellName)
				{
					case "-csh":
					case "-tcsh":
						this.redirectSuffix = " >& /dev/stdout";
						break;
					case "-sh":
					case "-ksh":
					case "-bash":
					case "-zsh":
						// If the text sent to stderr does not show up, stderr is not captured, so
						// " 2>&1" is put in front of the marker suffix.
						this.SendCommand("echo 0 >&2");
						response = this.ReadInternal(false, null);
						if (response.Length == 0)
						{
							this.commandSuffix = " 2>&1" + this.commandSuffix;
						}
						else if (response != "0\n")
						{
							throw new TerminalException(TerminalExceptionStatus.OperationFailure, "Unsupported shell - unable read response.");
						}
						break;
					default:
						throw new TerminalException(TerminalExceptionStatus.OperationFailure, string.Format(CultureInfo.InvariantCulture, "Unsupported shell '{0}'.", response));
				}
			}
			this.SendCommand("unset TERM");
			response = this.ReadInternal(false, null);
		}

		public Encoding Encoding
		{
			get
			{
				return this.options.Encoding;
			}
			set
			{
				this.options.Encoding = value;
			}
		}

		public int Timeout
		{
			get
			{
				if (this.timeout == int.MaxValue)
				{
					return -1;
				}
				return this.timeout;
			}
			// Negative one or zero means no timeout. Positive values below 1000 are raised to
			// 1000, so 250 becomes 1000.
			set
			{
				if (value < -1)
				{
					throw new ArgumentOutOfRangeException("value", value, "Timeout is out of range of valid values.");
				}
				if (value < 1)
				{
					this.timeout = -1;
					return;
				}
				if (value < 1000)
				{
					this.timeout = 1000;
					return;
				}
				this.timeout = value;
			}
		}

		public bool Connected
		{
			get
			{
				return this.connected;
			}
		}

		public bool StripEscapeSequences
		{
			get
			{
				return this.stripEscapes;
			}
			set
			{
				this.stripEscapes = value;
			}
		}

		public ShellMode Mode
		{
			get
			{
				if ((int)this.mode < 0)
				{
					return ShellMode.WellKnownShell;
				}
				return this.mode;
			}
		}

		public string Prompt
		{
			get
			{
				return this.prompt;
			}
			set
			{
				this.prompt = value;
				if (value == null)
				{
					this.promptRegex = null;
					return;
				}
				// The prefix picks how the rest is read: regex (anchored), mask (wildcards), or
				// literal text. Text with no prefix is literal.
				if (value.StartsWith("regex:", StringComparison.Ordinal))
				{
					value = value.Substring(6);
					value = Shell.AnchorRegex(value);
				}
				else if (value.StartsWith("mask:", StringComparison.Ordinal))
				{
					value = value.Substring(5);
					value = Shell.MaskToRegex(value);
				}
				else if (value.StartsWith("string:", StringComparison.Ordinal))
				{
					value = value.Substring(7);
					value = Shell.StringToRegex(value);
				}
				else
				{
					value = Shell.StringToRegex(value);
				}
				// Multiline lets '$' also match before a line feed, not only at the end of the
				// text.
				this.promptRegex = new Regex(value, RegexOptions.Multiline);
			}
		}

		public bool IsRunning
		{
			get
			{
				lock (this.syncRoot)
				{
					if (!this.connected && this.buffer.Length == 0)
					{
						return false;
					}
					// While the first prompt is still awaited, the shell counts as not running.
					if (this.responseEnd == -3)
					{
						return false;
					}
					// If no prompt was matched (for example, after a question prompt), the shell
					// still counts as running. Otherwise it runs until the response has been read
					// up to the prompt.
					if (!this.promptMatched)
					{
						return true;
					}
					return this.responseEnd != 0;
				}
			}
		}

		public void SendCommand(string command)
		{
			this.SendCommand(command, false);
		}

		public void SendCommand(string command, bool password)
		{
			if (command == null)
			{
				throw new ArgumentNullException("command");
			}
			for (int i = 0; i < command.Length; i++)
			{
				char c = command[i];
				// Rejects C0 controls and the range 0x7F to 0x9F, reporting the first offending
				// position.
				if ((c >= 127 && c <= 159) || c < ' ')
				{
					throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Command contains invalid character 0x{0:X2} at position {1}.", (int)command[i], i), "command");
				}
			}
			// A trailing backslash is rejected with the same invalid-character message.
			if (command.EndsWith("\\", StringComparison.Ordinal))
			{
				int last = command.Length - 1;
				throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Command contains invalid character 0x{0:X2} at position {1}.", (int)command[last], last), "command");
			}
			this.BeginOperation();
			try
			{
				this.exitCode = 0;
				// Marker-based path. Prompt mode is handled in the else branch further down.
				if (this.mode != ShellMode.Prompt)
				{
					if (this.responseEnd != 0)
					{
						throw new TerminalException(TerminalExceptionStatus.OperationFailure, "Cannot send command while running (response of previous command or welcome message has not been read - call ReadAll method first).");
					}
					// Drops the previous prompt or marker line from the buffer, so the buffer
					// holds only what arrives after this command.
					this.buffer.Remove(0, this.promptLength);
					this.responseEnd = -2;
					// Without a matched prompt (an answer to a question prompt), the text is sent
					// unchanged, with no prefix or suffix.
					if (!this.promptMatched)
					{
						this.Send(command + "\n", true);
						if (this.echoesCommand)
						{
							this.ReadInternal(true, null);
						}
						return;
					}
					// Text after '#' is cut off, because otherwise the appended suffix would end
					// up inside the shell comment.
					if (this.redirectSuffix != null || this.commandSuffix != null)
					{
						int comment = command.IndexOf('#');
						if (comment >= 0)
						{
							command = command.Substring(0, comment);
						}
					}
					if (this.commandPrefix != null)
					{
						command = this.commandPrefix + command;
					}
					// The redirection suffix is left off when the command already redirects with
					// '>'.
					if (this.redirectSuffix != null && command.IndexOf('>') < 0)
					{
						command += this.redirectSuffix;
					}
					if (this.commandSuffix != null)
					{
						command += this.commandSuffix;
					}
					// Only an echoing DOS shell keeps escapes while sending, because its echo is
					// compared character by character in the loop below.
					bool strip = !this.echoesCommand || !this.isDos;
					this.Send(command + "\n", strip);
					if (strip)
					{
						if (!this.echoesCommand)
						{
							return;
						}
						// The echoed command line ends at the marker inside the echoed suffix.
						// That line is read and dropped. Failing to find the marker while the
						// channel is still open is treated as a processing error.
						if (!this.isDos)
						{
							this.ReadInternal(false, null);
							if (this.responseEnd != 0)
							{
								if (this.channel.Poll(1000) >= 0)
								{
									throw new TerminalException(TerminalExceptionStatus.ProcessingError, "Unable to process command.");
								}
							}
							else
							{
								this.buffer.Remove(0, this.promptLength);
								this.responseEnd = -2;
							}
							return;
						}
					}
				}
				else
				{
					// The welcome text, up to the first prompt, has to be read before the first
					// command can be sent.
					if (this.responseEnd == -3)
					{
						this.responseEnd = -2;
						this.ReadInternal(false, null);
					}
					if (this.responseEnd != 0)
					{
						throw new TerminalException(TerminalExceptionStatus.OperationFailure, "Cannot send command while running (response of previous command or welcome message has not been read - call ReadAll method first).");
					}
					this.buffer.Remove(0, this.promptLength);
					this.responseEnd = -2;
					this.Send(command + "\r", false);
				}
				try
				{
					// Consumes the echo one line at a time until the whole command has been seen.
					// A password is not echoed, so one read is enough.
					while (command.Length > 0)
					{
						string echo = this.ReadNormalized(true, false, false, true, null);
						if (password)
						{
							break;
						}
						if (echo != string.Empty)
						{
							this.ProcessEcho(this.echoTranslator, this.echoBuffer, echo);
							// An echo that matches the start of the command removes that part. An
							// echo equal to the command plus CR completes it.
							if (this.echoBuffer.Length > 0 && command.StartsWith(this.echoBuffer.ToString(), StringComparison.Ordinal))
							{
								command = command.Substring(this.echoBuffer.Length);
							}
							else if (command + '\r' == this.echoBuffer.ToString())
							{
								command = string.Empty;
							}
							else
							{
								// A mismatch is an error, unless the connection closed with no
								// data, in which case only an "exit" command counts as success.
								if (echo != null || this.connected)
								{
									throw new TerminalException(TerminalExceptionStatus.OperationFailure, "Unable to process command.");
								}
								if (command.Equals("exit", StringComparison.OrdinalIgnoreCase))
								{
									break;
								}
								throw new TerminalException(TerminalExceptionStatus.ReceivingError, "Connection closed.");
							}
						}
					}
					this.responseEnd = -2;
				}
				finally
				{
					// Echo lines were read without stripping, so the remaining buffer is stripped
					// now if stripping is enabled.
					this.StripBufferEscapes();
				}
			}
			finally
			{
				this.EndOperation();
			}
		}

		private void StripBufferEscapes()
		{
			if (!this.stripEscapes)
			{
				return;
			}
			string text = this.outputTranslator.StripEscapeSequences(this.buffer);
			this.buffer.Length = 0;
			this.buffer.Append(text);
			this.searchTail = null;
		}

		/// <summary>
		/// Rebuilds the text a terminal would display from raw echo data. It applies line redraws
		/// and cursor moves and leaves the result in output. A CR as the last character ends the
		/// line early.
		/// </summary>
		private void ProcessEcho(EscapeSequenceDetector translator, StringBuilder output, string data)
		{
			translator.Reset();
			output.Length = 0;
			if (data == null)
			{
				return;
			}
			int skip = 0;
			for (int i = 0; i < data.Length; i++)
			{
				// A space followed by CR or backspace is a wrap artifact and is skipped as a pair.
				if (data[i] == ' ' && i + 1 < data.Length)
				{
					if (data[i + 1] == '\r' || data[i + 1] == '\b')
					{
						i++;
						continue;
					}
				}
				if (data[i] == '\r')
				{
					if (i + 1 == data.Length)
					{
						return;
					}
					if (data[i + 1] == '\r')
					{
						continue;
					}
					// A CR in the middle means the line is being redrawn. If the rest ends with
					// the text gathered so far and, before it, a prompt match reaching exactly to
					// it, the redraw only repeated prompt plus text. Otherwise parsing starts
					// again on the rest.
					if (output.Length > 0)
					{
						data = data.Substring(i + 1).Replace(" \r", "").Replace(" \b", "");
						i = -1;
						string echoed = output.ToString();
						if (data.EndsWith(echoed, StringComparison.Ordinal))
						{
							string rest = data.Remove(data.Length - echoed.Length, echoed.Length);
							Match match = this.FindLastMatch(this.promptRegex, rest);
							if (match != null && match.Index + match.Length == rest.Length)
							{
								return;
							}
						}
						output.Length = 0;
						continue;
					}
				}
				if (translator.IsEscapeSequence(data[i]))
				{
					// Moving the cursor up N rows means the next width×N characters reprint text
					// already counted, so they are skipped. For example, width 80 and one row up
					// gives skip 80.
					if (translator.IsCursorMoveUp)
					{
						skip = this.channel.TerminalWidth * translator.CursorMoveUp;
						if (i + 1 < data.Length && (data[i + 1] == '\r' || data[i + 1] == '\b'))
						{
							i++;
						}
					}
					else if (translator.IsCursorMoveForward)
					{
						// Forward moves first use up the pending skip, and only what remains adds
						// spaces. For example, skip 80 with a forward move of 100 gives 20 spaces.
						int count = translator.CursorMoveForward;
						if (skip > 0)
						{
							if (count < skip)
							{
								skip -= count;
								count = 0;
							}
							else
							{
								count -= skip;
								skip = 0;
							}
						}
						if (count > 0)
						{
							output.Append(' ', count);
						}
					}
					else if (translator.IsCursorMoveBack)
					{
						// Back moves remove characters from the end, but never more than the
						// output holds.
						int count = translator.CursorMoveBack;
						if (count > output.Length)
						{
							output.Length = 0;
						}
						else
						{
							output.Length -= count;
						}
					}
				}
				else if (skip > 0)
				{
					skip--;
				}
				else
				{
					output.Append(data[i]);
				}
			}
		}

		/// <summary>
		/// Receives once after sending so any immediate reply is buffered.
		/// </summary>
		private void Send(string text, bool strip)
		{
			this.channel.Send(text);
			this.Receive(strip);
		}

		private int Receive(bool strip)
		{
			// Returns the character count, 0 if nothing is available, or -1 after marking the
			// shell disconnected.
			bool stripNow = this.stripEscapes && strip;
			int available = this.channel.Poll(1000);
			if (available > 0)
			{
				// Unstripped data can go straight into buffer unless the translator is still
				// inside a sequence that a stripped read left unfinished.
				if (!stripNow && !this.outputTranslator.IsInEscapeSequence)
				{
					available = this.channel.Receive(this.buffer);
				}
				else
				{
					available = this.channel.Receive(this.rawBuffer);
					string text;
					// If stripping is off but a sequence is still open, the remainder of that
					// sequence is dropped and the rest is kept raw.
					if (!stripNow && this.outputTranslator.IsInEscapeSequence)
					{
						int start = this.outputTranslator.GetEscapeSequenceLength(this.rawBuffer);
						text = this.rawBuffer.ToString(start, this.rawBuffer.Length - start);
					}
					else
					{
						text = this.outputTranslator.StripEscapeSequences(this.rawBuffer);
					}
					this.buffer.Append(text);
					this.rawBuffer.Length = 0;
				}
				this.lastActivity = Environment.TickCount;
				this.searchTail = null;
				// New data makes any earlier "not found" or "awaiting" result out of date, so the
				// end is searched again.
				if (this.responseEnd < 0)
				{
					this.responseEnd = -2;
				}
				return available;
			}
			if (available == 0)
			{
				return 0;
			}
			this.connected = false;
			return -1;
		}

		/// <summary>
		/// Sets responseEnd and promptLength and returns true when the response end is known. New
		/// data is needed before a -1 result is re-examined. In well-known mode the marker is
		/// searched first. Question prompts are tried only if some were given.
		/// </summary>
		private bool FindResponseEnd(jikdl.QuestionPromptDetector questionPrompts)
		{
			if (this.responseEnd >= 0)
			{
				return true;
			}
			if (this.responseEnd == -1)
			{
				return false;
			}
			if (this.mode == ShellMode.WellKnownShell)
			{
				if (this.marker != null)
				{
					int start = -1;
					// Scans each possible start of the marker. The DOS console may wrap the
					// marker, so CR and LF inside it are skipped and counted.
					int limit = this.buffer.Length + 1 - this.marker.Length;
					int skipped = 0;
					for (int i = 0; i < limit; i++)
					{
						if (this.buffer[i] == this.marker[0])
						{
							start = i;
							skipped = 0;
							for (int j = 1; j < this.marker.Length; j++)
							{
								char c = this.buffer[i + j];
								if (this.isDos)
								{
									if (c == '\r' || c == '\n')
									{
										skipped++;
										continue;
									}
								}
								if (c != this.marker[j - skipped])
								{
									start = -1;
									break;
								}
							}
							if (start >= 0)
							{
								// An echoing non-DOS shell shows the suffix unexpanded in its
								// echo, so a marker followed by '$' is the echoed command line,
								// and the search continues.
								if (!this.echoesCommand || this.isDos || skipped != 0 || start + this.marker.Length >= this.buffer.Length || this.buffer[start + this.marker.Length] != '$')
								{
									break;
								}
								start = -1;
							}
						}
					}
					if (start >= 0)
					{
						// For DOS the marker is the prompt itself, so the prompt length is the
						// marker plus any wrap characters.
						if (this.isDos)
						{
							this.responseEnd = start;
							this.promptLength = this.marker.Length + skipped;
							this.promptMatched = true;
							return true;
						}
						// The characters after the marker up to the line feed are the exit status,
						// and the whole line becomes the prompt. Without a line feed yet, the end
						// is not found.
						StringBuilder code = new StringBuilder();
						for (int i = start + this.marker.Length; i < this.buffer.Length; i++)
						{
							char c = this.buffer[i];
							if (c != '\n')
							{
								code.Append(c);
							}
							else
							{
								this.responseEnd = start;
								this.promptLength = i + 1 - start;
								this.promptMatched = true;
								if (code.Length > 0)
								{
									this.exitCode = Shell.ParseExitCode(code.ToString());
								}
								return true;
							}
						}
					}
				}
				if (questionPrompts == null)
				{
					this.responseEnd = -1;
					return false;
				}
			}
			// The tail is rebuilt when it is invalid or longer than a buffer that has since
			// shrunk.
			if (this.searchTail == null || this.searchTail.Length > this.buffer.Length)
			{
				int length = this.buffer.Length;
				this.searchTail = this.buffer.ToString(Math.Max(length - PromptSearchLength, 0), Math.Min(length, PromptSearchLength));
			}
			// The last prompt match in the tail counts as the prompt, and everything from it to
			// the buffer end is excluded from the response.
			if (this.mode == ShellMode.Prompt && this.promptRegex != null)
			{
				Match match = this.FindLastMatch(this.promptRegex, this.searchTail);
				if (match != null)
				{
					this.promptLength = this.GetPromptLength(this.searchTail, match.Index);
					this.responseEnd = this.buffer.Length - this.promptLength;
					this.lastMatchedPrompt = this.buffer.ToString(this.responseEnd, this.promptLength);
					this.promptMatched = true;
					return true;
				}
			}
			// Line breaks are removed so a question prompt split across lines can still be
			// recognised.
			this.searchTail = this.searchTail.Replace("\r", "");
			this.searchTail = this.searchTail.Replace("\n", "");
			// A question ends the response at the buffer end with no prompt to drop. promptMatched
			// stays false so the answer is sent without markers.
			if (questionPrompts != null && questionPrompts.IsQuestion(this.searchTail))
			{
				this.responseEnd = this.buffer.Length;
				this.promptLength = 0;
				this.promptMatched = false;
				return true;
			}
			this.responseEnd = -1;
			return false;
		}

		/// <summary>
		/// Finds the last non-empty match by restarting one character past each match start. An
		/// empty match stops the search.
		/// </summary>
		private Match FindLastMatch(Regex regex, string text)
		{
			if (regex == null || text.Length == 0)
			{
				return null;
			}
			Match last = null;
			for (Match match = regex.Match(text); match.Success && match.Length > 0; match = regex.Match(text, match.Index + 1))
			{
				last = match;
			}
			return last;
		}

		/// <summary>
		/// Returns the number of characters from index to the end. A prompt in the later half that
		/// follows a CR and repeats an earlier copy separated only by whitespace is a redraw, so
		/// both copies count. For example, in "out\n$ \r$ " the match at 7 gives 5, not 2.
		/// </summary>
		private int GetPromptLength(string text, int index)
		{
			int length = text.Length - index;
			if (index > length && text[index - 1] == '\r')
			{
				string promptText = text.Substring(index);
				int previous = text.LastIndexOf(promptText, index - 1, StringComparison.Ordinal);
				if (previous >= 0)
				{
					int start = previous + length;
					string between = text.Substring(start, index - 1 - start);
					if (between.Trim().Length == 0)
					{
						return text.Length - previous;
					}
				}
			}
			return length;
		}

		/// <summary>
		/// Returns the next character, -1 at the end of a prompt-terminated response, or -3 when
		/// the buffer starts with the marker or could be its beginning, so the caller waits instead
		/// of returning marker text.
		/// </summary>
		private int ReadCharFromBuffer(bool checkMarker)
		{
			// A response cut at a question prompt has no prompt to stop at, so reading simply
			// continues.
			if (this.responseEnd == 0)
			{
				if (this.promptMatched)
				{
					return -1;
				}
				this.responseEnd = -2;
			}
			if (checkMarker)
			{
				bool startsWithMarker = true;
				for (int i = 0; i < this.buffer.Length; i++)
				{
					if (i >= this.marker.Length)
					{
						return -3;
					}
					if (this.buffer[i] != this.marker[i])
					{
						startsWithMarker = false;
						break;
					}
				}
				if (startsWithMarker)
				{
					return -3;
				}
			}
			char c = this.buffer[0];
			this.buffer.Remove(0, 1);
			// responseEnd is shifted so it still points at the same buffer position after the
			// dequeue.
			if (this.responseEnd > 0)
			{
				this.responseEnd--;
			}
			return c;
		}

		/// <summary>
		/// Removes and returns the first length characters. If the response end falls inside them,
		/// that is an error after a prompt match, or simply resets the end after a question prompt.
		/// </summary>
		private string TakeFromBuffer(int length)
		{
			if (this.responseEnd >= 0 && this.responseEnd < length)
			{
				if (this.promptMatched)
				{
					throw new TerminalException(TerminalExceptionStatus.ProcessingError, "Unable to process response.");
				}
				this.responseEnd = -2;
			}
			string text = this.buffer.ToString(0, length);
			this.buffer.Remove(0, length);
			if (this.responseEnd > 0)
			{
				this.responseEnd -= length;
			}
			return text;
		}

		/// <summary>
		/// Only allowed once the response has been consumed; it drops the prompt or marker line.
		/// </summary>
		private void RemoveResponse()
		{
			if (this.responseEnd != 0)
			{
				throw new TerminalException(TerminalExceptionStatus.ProcessingError, "Unable to process response.");
			}
			this.buffer.Remove(0, this.promptLength);
			this.responseEnd = -2;
		}

		/// <summary>
		/// Returns one character of the response. CR followed by LF is returned as a single LF, and
		/// a CR at the end of the response becomes LF. EndOfResponse is returned at the prompt or
		/// when the channel closes with nothing buffered.
		/// </summary>
		public char ReadChar()
		{
			this.BeginOperation();
			try
			{
				this.lastActivity = Environment.TickCount;
				this.channel.Log(LogLevel.Debug, "Reading response character (timeout: {0} ms).", new object[] { this.timeout });
				while (true)
				{
					// A character held back behind a CR is returned before anything new is read.
					if (this.pendingChar != EndOfResponse && this.pendingChar != '\r')
					{
						char pending = this.pendingChar;
						this.pendingChar = EndOfResponse;
						return pending;
					}
					int received = this.Receive(true);
					if (received < 0 && this.buffer.Length == 0)
					{
						return EndOfResponse;
					}
					if (received > 0)
					{
						this.lastActivity = Environment.TickCount;
					}
					this.FindResponseEnd(null);
					if (this.buffer.Length > 0)
					{
						int value;
						if (this.mode != ShellMode.Prompt)
						{
							// Only while data arrived within EchoWaitTime are possible marker
							// starts held back. After that they are returned as text.
							value = this.ReadCharFromBuffer(this.marker != null && Environment.TickCount - this.lastActivity <= EchoWaitTime);
							if (value == -3)
							{
								Thread.Sleep(1);
								continue;
							}
						}
						else
						{
							value = this.ReadCharFromBuffer(false);
							// In prompt mode, a line feed with little data following and no end
							// found pauses so more output can arrive.
							if (value == '\n' && this.buffer.Length < 32 && this.responseEnd < 0)
							{
								Thread.Sleep(LineWaitTime);
							}
						}
						if (value == '\r')
						{
							this.pendingChar = '\r';
							continue;
						}
						// A pending CR is resolved here. At the end of the response it becomes LF,
						// before LF it is dropped, and before any other character the CR is
						// returned and that character is held.
						if (this.pendingChar == '\r')
						{
							if (value == -1)
							{
								this.pendingChar = EndOfResponse;
								value = '\n';
							}
							else if (value == '\n')
							{
								this.pendingChar = EndOfResponse;
							}
							else
							{
								this.pendingChar = (char)value;
								value = '\r';
							}
						}
						return (char)value;
					}
					// The timeout applies only when nothing was received and the buffer is empty.
					if (received == 0 && this.timeout > 0 && Environment.TickCount - this.lastActivity > this.timeout)
					{
						this.channel.Log(LogLevel.Info, "Response reading timed out after {0} ms.", new object[] { this.timeout });
						throw new TerminalException(TerminalExceptionStatus.Timeout, "Response reading timed out.");
					}
					Thread.Sleep(0);
				}
			}
			finally
			{
				this.EndOperation();
			}
		}

		/// <summary>
		/// Non-locking read used by code that already holds the operation flag.
		/// </summary>
		private string ReadInternal(bool lineMode, params string[] questionPrompts)
		{
			string text = this.ReadRaw(lineMode, false, true, false, questionPrompts);
			return this.NormalizeResponse(text, lineMode);
		}

		private string Read(bool lineMode, bool lockOperation, params string[] questionPrompts)
		{
			string text = this.ReadRaw(lineMode, lockOperation, true, false, questionPrompts);
			return this.NormalizeResponse(text, lineMode);
		}

		private string ReadNormalized(bool lineMode, bool lockOperation, bool strip, bool echoOnly, params string[] questionPrompts)
		{
			string text = this.ReadRaw(lineMode, lockOperation, strip, echoOnly, questionPrompts);
			return this.NormalizeResponse(text, lineMode);
		}

		/// <summary>
		/// Reads a whole response, or one line in line mode. The result ends at the response end,
		/// and the prompt or marker stays in the buffer. It returns null when nothing remains
		/// before the prompt or the channel closed with nothing buffered. echoOnly skips the
		/// response-end search so echoed text is read line by line.
		/// </summary>
		private string ReadRaw(bool lineMode, bool lockOperation, bool strip, bool echoOnly, params string[] questionPrompts)
		{
			if (this.mode == ShellMode.Prompt && this.prompt == null)
			{
				if (questionPrompts == null || questionPrompts.Length == 0)
				{
					if (!echoOnly)
					{
						throw new InvalidOperationException("Cannot perform operation, please specify the Prompt property first.");
					}
				}
			}
			if (lockOperation)
			{
				this.BeginOperation();
			}
			try
			{
				// The previous response was already fully read, up to the prompt.
				if (this.responseEnd == 0)
				{
					return null;
				}
				jikdl.QuestionPromptDetector matcher = jikdl.QuestionPromptDetector.Create(this.options, questionPrompts);
				this.lastActivity = Environment.TickCount;
				this.channel.Log(LogLevel.Debug, "Reading response (timeout: {0} ms).", new object[] { this.timeout });
				int position = 0;
				while (true)
				{
					int received = this.Receive(strip);
					if (received < 0 && this.buffer.Length == 0)
					{
						return null;
					}
					bool found = !echoOnly && this.FindResponseEnd(matcher);
					if (found)
					{
						// An end that looks final is confirmed only if no more data arrives within
						// the settle time. Otherwise the search is repeated with the new data.
						int settleTime = this.promptMatched ? ShortSettleTime : LongSettleTime;
						if (this.channel.Poll(settleTime * 1000) > 0)
						{
							this.responseEnd = -2;
							continue;
						}
					}
					if (lineMode)
					{
						// position records how far earlier passes scanned for a line feed, so
						// scanning resumes there. An end found before it cuts the line short.
						if (found && this.responseEnd < position)
						{
							if (this.responseEnd == 0)
							{
								return null;
							}
							return this.TakeFromBuffer(this.responseEnd);
						}
						while (position < this.buffer.Length)
						{
							if (position == this.responseEnd)
							{
								if (position == 0)
								{
									return null;
								}
								return this.TakeFromBuffer(position);
							}
							if (this.buffer[position] == '\n')
							{
								return this.TakeFromBuffer(position + 1);
							}
							position++;
						}
						// In line mode, a question prompt at the buffer end has no line feed, so
						// the partial line is returned.
						if (found && !this.promptMatched && this.responseEnd == this.buffer.Length)
						{
							return this.TakeFromBuffer(this.responseEnd);
						}
					}
					else if (found)
					{
						return this.TakeFromBuffer(this.responseEnd);
					}
					// After the connection closes, everything left in the buffer is returned.
					if (received < 0)
					{
						return this.TakeFromBuffer(this.buffer.Length);
					}
					if (received == 0)
					{
						if (this.timeout > 0 && Environment.TickCount - this.lastActivity > this.timeout)
						{
							this.channel.Log(LogLevel.Info, "Response reading timed out after {0} ms.", new object[] { this.timeout });
							throw new TerminalException(TerminalExceptionStatus.Timeout, "Response reading timed out.");
						}
						Thread.Sleep(0);
					}
				}
			}
			finally
			{
				if (lockOperation)
				{
					this.EndOperation();
				}
			}
		}

		public string LastMatchedPrompt
		{
			get
			{
				return this.lastMatchedPrompt;
			}
		}

		public string ReadAll(params string[] questionPrompt)
		{
			return this.Read(false, true, questionPrompt);
		}

		public string ReadLine(params string[] questionPrompt)
		{
			return this.Read(true, true, questionPrompt);
		}

		public string ReadAll()
		{
			return this.Read(false, true, null);
		}

		public string ReadLine()
		{
			return this.Read(true, true, null);
		}

		public void SendBreak(int breakLength)
		{
			this.channel.SendBreak(breakLength);
		}

		/// <summary>
		/// Converts CRLF to LF. In line mode one trailing LF is dropped, otherwise trailing CRs are
		/// trimmed.
		/// </summary>
		private string NormalizeResponse(string text, bool lineMode)
		{
			if (text == null)
			{
				return null;
			}
			text = text.Replace("\r\n", "\n");
			if (lineMode)
			{
				if (text[text.Length - 1] == '\n')
				{
					text = text.Substring(0, text.Length - 1);
				}
			}
			else
			{
				text = text.TrimEnd(new char[] { '\r' });
			}
			return text;
		}
	}
}
