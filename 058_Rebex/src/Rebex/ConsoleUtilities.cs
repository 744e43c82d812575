namespace Rebex
{
	using System;
	using System.Text;

	public static class ConsoleUtilities
	{
		private const ConsoleColor DefaultForeground = ConsoleColor.White;
		private const ConsoleColor HighlightedForeground = ConsoleColor.Yellow;

		/// <summary>
		/// Requests console prompt confirmation.
		/// </summary>
		/// <param name="prompt">Prompt to show to the user.</param>
		/// <param name="defaultYes">An optional default choice: <c>true</c> denotes a positive default choice and <c>false</c> a negative one.<br/>
		/// If set to null, the default value will be ignored.</param>
		public static bool ConfirmationPrompt(string prompt, bool? defaultYes = null)
		{
			// The default choice is shown in upper case; e.g. defaultYes true gives "[Y/n]".
			var yes = defaultYes == true ? "Y" : "y";
			var no = defaultYes == false ? "N" : "n";

			while (true)
			{
				DefaultForeground.Write($"{prompt} [{yes}/{no}]: ");

				// Answers are trimmed and compared case-insensitively. Any other answer, or a
				// blank one with no default, asks again. End of input gives null, which takes the
				// default, or no when there is none.
				switch (System.Console.ReadLine()?.ToLowerInvariant().Trim())
				{
					case "y":
						return true;
					case "n":
						return false;
					case null:
						return defaultYes ?? false;
					case "" when defaultYes.HasValue:
						return defaultYes.Value;
				}
			}
		}

		public static string HiddenPrompt(string prompt)
		{
			const ConsoleColor defaultColor = DefaultForeground;

			defaultColor.Write(prompt);
			System.Console.Write(' ');

			return ReadPasswordString('*');
		}

		/// <summary>
		/// Requests a line of input; returns <paramref name="defaultValue"/> when the answer is blank and a default is given.
		/// </summary>
		public static string Prompt(string prompt, string defaultValue = null)
		{
			const ConsoleColor defaultColor = DefaultForeground;

			var defaultValueHint = defaultValue != null ? " [" + defaultValue + "] " : " ";
			defaultColor.Write(prompt + ":" + defaultValueHint);

			var answer = System.Console.ReadLine();
			// A whitespace-only answer counts as blank. Without a default it is returned as typed,
			// and null is returned at end of input.
			if (string.IsNullOrWhiteSpace(answer) && defaultValue != null)
			{
				return defaultValue;
			}

			return answer;
		}

		public static void ExecuteStep(string description, Action action) =>
			ExecuteStepWithStatus(description, () => { action(); return 0; }, _ => (ConsoleColor.Green, "OK"));

		/// <summary>
		/// Without a predicate, every returned result is reported as OK.
		/// </summary>
		public static T ExecuteStep<T>(string description, Func<T> action, Predicate<T> isSuccessful = null) =>
			ExecuteStepWithStatus(description, action, result =>
				isSuccessful != null && !isSuccessful(result)
					? (ConsoleColor.Red, "FAILED")
					: (ConsoleColor.Green, "OK"));

		public static T ExecuteStepWithStatus<T>(string description, Func<T> action, Func<T, (ConsoleColor Color, string Text)> statusSelector)
		{
			System.Console.Write(description + "... ");

			try
			{
				var result = action();
				var (color, text) = statusSelector(result);
				color.WriteLine("[" + text + "]");
				return result;
			}
			catch
			{
				// The status is closed with ERROR before the exception is rethrown unchanged.
				ConsoleColor.Red.WriteLine("[ERROR]");
				throw;
			}
		}

		public static void Write(this ConsoleColor color, string format, params object[] arguments) =>
			WithForegroundColor(color, () => System.Console.Write(format, arguments));

		public static void WriteLine(this ConsoleColor color, string format, params object[] arguments) =>
			WithForegroundColor(color, () => System.Console.WriteLine(format, arguments));

		private static string ReadPasswordString(char secretCharacterReplacement)
		{
			var passwordBuilder = new StringBuilder();
			while (true)
			{
				var keyInformation = System.Console.ReadKey(true);

				switch (keyInformation.Key)
				{
					case ConsoleKey.Enter:
						System.Console.WriteLine();
						return passwordBuilder.ToString();
					case ConsoleKey.Backspace:
					// Left arrow erases the last character just as Backspace does. "\b \b" blanks
					// the echoed mask character.
					case ConsoleKey.LeftArrow:
						if (passwordBuilder.Length > 0)
						{
							passwordBuilder.Length--;
							System.Console.Write("\b \b");
						}
						continue;
					default:
						// Control and null characters, such as those from arrow or function keys,
						// are ignored rather than stored.
						if (char.IsControl(keyInformation.KeyChar))
							continue;
						if (keyInformation.KeyChar == '\0')
							continue;
						passwordBuilder.Append(keyInformation.KeyChar);
						System.Console.Write(secretCharacterReplacement);
						continue;
				}
			}
		}

		/// <summary>
		/// Runs <paramref name="action"/> and then <paramref name="cleanup"/>; the cleanup also runs when Ctrl+C is pressed meanwhile.
		/// </summary>
		public static void RunWithCleanup(Action cleanup, Action action)
		{
			// Cleanup runs on Ctrl+C as well as in the finally block, so it may run twice and must
			// tolerate that.
			ConsoleCancelEventHandler cancelHandler = (sender, eventArgs) => cleanup();
			System.Console.CancelKeyPress += cancelHandler;

			try
			{
				action();
			}
			finally
			{
				System.Console.CancelKeyPress -= cancelHandler;
				cleanup();
			}
		}

		public static void WithForegroundColor(ConsoleColor color, Action action)
		{
			// The original colour is captured before any change, so it is restored even if the
			// action throws or Ctrl+C is pressed.
			var originalColor = System.Console.ForegroundColor;

			RunWithCleanup(
				() => System.Console.ForegroundColor = originalColor,
				() =>
				{
					System.Console.ForegroundColor = color;
					action();
				});
		}
	}
}
