using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Rebex.TerminalEmulation
{
	/// <summary>
	/// Scripting over a <see cref="VirtualTerminal"/>: sends text, commands and keys, and waits for
	/// the prompt, a string or a regular expression in what the server sends, while the terminal's
	/// screen follows the data. Written from its callers (004's and 017's StartScripting, ITerminal).
	/// </summary>
	public class Scripting
	{
		private const int PollInterval = 100 * 1000;

		private readonly VirtualTerminal terminal;
		private string prompt;
		private Regex promptRegex;
		private int timeout = 60000;

		internal Scripting(VirtualTerminal terminal)
		{
			this.terminal = terminal;
		}

		/// <summary>Gets the terminal this scripting works on.</summary>
		public VirtualTerminal Terminal
		{
			get { return terminal; }
		}

		/// <summary>Gets the channel the terminal is bound to, or null.</summary>
		public ShellChannel Channel
		{
			get { return terminal.Channel; }
		}

		/// <summary>
		/// Gets or sets the prompt: its text, or "regex:" and a pattern, which the text left of the
		/// cursor must end with.
		/// </summary>
		public string Prompt
		{
			get { return prompt; }
			set
			{
				prompt = value;
				if (value == null)
					promptRegex = null;
				else if (value.StartsWith("regex:", StringComparison.Ordinal))
					promptRegex = new Regex("(?:" + value.Substring(6) + ")$");
				else
					promptRegex = new Regex(Regex.Escape(value) + "$");
			}
		}

		/// <summary>Gets or sets the time in milliseconds <see cref="WaitFor"/> waits; -1 waits forever.</summary>
		public int Timeout
		{
			get { return timeout; }
			set
			{
				if (value < -1)
					throw new ArgumentOutOfRangeException("value", value, "Timeout is out of range of valid values.");
				timeout = value;
			}
		}

		/// <summary>Gets the text received by the last wait (escape sequences stripped).</summary>
		public string ReceivedData { get; private set; }

		/// <summary>Sends text; line breaks become the terminal's Enter sequence.</summary>
		public void Send(string text)
		{
			terminal.SendText(text);
		}

		/// <summary>Sends the sequence of a key.</summary>
		public void Send(ConsoleKeyInfo key)
		{
			terminal.SendKey(key);
		}

		/// <summary>Sends a command followed by Enter.</summary>
		public void SendCommand(string command)
		{
			if (command == null)
				throw new ArgumentNullException("command");
			terminal.SendText(command + "\r");
		}

		/// <summary>Waits for the prompt; returns the text received before it.</summary>
		public string ReadUntilPrompt()
		{
			ScriptMatchInfo match = WaitFor(ScriptEvent.Prompt);
			string text = match.ReceivedData;
			return text.EndsWith(match.MatchedText, StringComparison.Ordinal) ? text.Substring(0, text.Length - match.MatchedText.Length) : text;
		}

		/// <summary>
		/// Processes received data until the event occurs. Raises <see cref="TerminalException"/>
		/// (<see cref="TerminalExceptionStatus.Timeout"/>) when it does not occur within
		/// <see cref="Timeout"/>, and (<see cref="TerminalExceptionStatus.ReceivingError"/>) when the
		/// connection closes first.
		/// </summary>
		public ScriptMatchInfo WaitFor(ScriptEvent scriptEvent)
		{
			if (scriptEvent == null)
				throw new ArgumentNullException("scriptEvent");
			if (scriptEvent.IsPrompt && promptRegex == null)
				throw new InvalidOperationException("Cannot perform operation, please specify the Prompt property first.");

			StringBuilder received = new StringBuilder();
			int start = Environment.TickCount;
			while (true)
			{
				string matched = Match(scriptEvent, received.ToString());
				if (matched != null)
				{
					ReceivedData = received.ToString();
					return new ScriptMatchInfo(ReceivedData, matched);
				}

				int wait = PollInterval;
				if (timeout >= 0)
				{
					int left = timeout - (Environment.TickCount - start);
					if (left <= 0)
					{
						ReceivedData = received.ToString();
						throw new TerminalException(TerminalExceptionStatus.Timeout, "Response reading timed out.");
					}
					wait = (int)Math.Min(wait, left * 1000L);
				}

				string data = terminal.Process(wait);
				if (data == null)
				{
					ReceivedData = received.ToString();
					throw new TerminalException(TerminalExceptionStatus.ReceivingError, "Connection closed.");
				}
				received.Append(data);
				if (data.Length == 0)
					Thread.Sleep(0);
			}
		}

		private string Match(ScriptEvent scriptEvent, string received)
		{
			Match match;
			if (scriptEvent.IsPrompt)
			{
				// a prompt already shown when the wait began is not the one awaited
				if (received.Length == 0)
					return null;
				match = promptRegex.Match(terminal.Screen.GetTextBeforeCursor());
				return match.Success ? match.Value : null;
			}
			if (scriptEvent.Text != null)
				return received.Contains(scriptEvent.Text) ? scriptEvent.Text : null;
			match = scriptEvent.Regex.Match(received);
			return match.Success ? match.Value : null;
		}

		/// <summary>Closes the terminal and its channel.</summary>
		public void Close()
		{
			terminal.Dispose();
		}
	}

	/// <summary>What <see cref="Scripting.WaitFor"/> waits for: the prompt, a string or a regular expression.</summary>
	public class ScriptEvent
	{
		private ScriptEvent(bool isPrompt, string text, Regex regex)
		{
			IsPrompt = isPrompt;
			Text = text;
			Regex = regex;
		}

		/// <summary>The prompt (<see cref="Scripting.Prompt"/>) at the cursor.</summary>
		public static ScriptEvent Prompt
		{
			get { return new ScriptEvent(true, null, null); }
		}

		/// <summary>The text anywhere in the received data.</summary>
		public static ScriptEvent FromString(string text)
		{
			if (string.IsNullOrEmpty(text))
				throw new ArgumentException("Text must not be null or empty.", "text");
			return new ScriptEvent(false, text, null);
		}

		/// <summary>A match of the pattern in the received data.</summary>
		public static ScriptEvent FromRegex(string pattern)
		{
			return new ScriptEvent(false, null, new Regex(pattern, RegexOptions.Multiline));
		}

		internal bool IsPrompt { get; private set; }

		internal string Text { get; private set; }

		internal Regex Regex { get; private set; }
	}

	/// <summary>The outcome of <see cref="Scripting.WaitFor"/>.</summary>
	public class ScriptMatchInfo
	{
		internal ScriptMatchInfo(string receivedData, string matchedText)
		{
			ReceivedData = receivedData;
			MatchedText = matchedText;
		}

		/// <summary>A match of an event at a place of the screen (the form the match collections build).</summary>
		internal ScriptMatchInfo(ScriptEvent scriptEvent, System.Drawing.Point position, string matchedText)
		{
			Event = scriptEvent;
			Position = position;
			MatchedText = matchedText;
		}

		/// <summary>The event that matched, when the match was built from one.</summary>
		internal ScriptEvent Event { get; private set; }

		/// <summary>Where on the screen the event matched.</summary>
		internal System.Drawing.Point Position { get; private set; }

		/// <summary>The text received while waiting (escape sequences stripped).</summary>
		public string ReceivedData { get; private set; }

		/// <summary>The text that matched.</summary>
		public string MatchedText { get; private set; }
	}
}
