/*
 * Prompts the user on the console in color and reports the progress of steps. It handles yes/no
 * confirmations, free-text answers with a default, and masked password entry. RunStep and RunCheck
 * pass their action to RunFormatted, which prints "prompt ..." and then finishes that line with a
 * colored suffix: empty in green, "no" in red, or "fail" in red. Every colored write goes through
 * WithForegroundColor, which relies on RunWithCleanup to put the previous foreground color back
 * when the action ends, throws, or Ctrl+C is pressed.
 */
using System;
using System.Text;

namespace mhtpo
{
    /// <summary>
    /// Console user input routines.
    /// </summary>
    public static class ConsoleUi
    {
        private const ConsoleColor PromptColor = ConsoleColor.White;
        private const ConsoleColor WarningColor = ConsoleColor.Yellow;

        public static bool Confirm(string prompt, bool? defaultValue = null)
        {
            // The capital letter marks the default: true gives "Y/n", false gives "y/N", and null
            // gives "y/n".
            string choices = defaultValue == null ? "y/n" : (defaultValue == true ? "Y/n" : "y/N");
            do
            {
                WriteColored(PromptColor, $"{prompt} [{choices}]? ");
                // A closed input stream makes ReadLine return null; the default is then taken, or
                // no when there is none.
                var input = Console.ReadLine()?.ToLowerInvariant().Trim();
                // Lower-casing and trimming let " Y " count as yes. Any other text, or an empty
                // line when there is no default, matches no case, so the loop asks again.
                switch (input)
                {
                    case "y": return true;
                    case "n": return false;
                    case null: return defaultValue ?? false;
                    case "" when defaultValue != null: return defaultValue.Value;
                }
            } while (true);
        }

        public static string ReadPassword(string prompt)
        {
            PromptColor.WriteColored(prompt);
            Console.Write(' ');
            return ReadMasked('*');
        }

        public static string Ask(string prompt, string desc = null)
        {
            // The description is shown in parentheses and is also the default answer. For example,
            // Ask("Host", "localhost") prints "Host: (localhost)" and returns "localhost" on a
            // blank line.
            string ask = "";
            switch (desc)
            {
                case null: ask = ""; break;
                default: ask = $" ({desc})"; break;
            }

            PromptColor.WriteColored($"{prompt}:{ask}");
            var answer = Console.ReadLine();
            return string.IsNullOrWhiteSpace(answer) && desc != null
                ? desc
                : answer;
        }

        public static void RunStep(string prompt, Action action)
        {
            // The action is wrapped to return 0 so it fits RunFormatted's generic signature;
            // success always ends the line with an empty green suffix.
            RunFormatted(prompt, () => { action(); return 0; }, _ => (ConsoleColor.Green, ""));
        }

        public static T RunCheck<T>(string prompt, Func<T> action, Predicate<T> check = null)
        {
            // The red "no" appears only when a check is given and rejects the result. The result
            // is returned either way, so the caller must still test it.
            return RunFormatted(prompt, action, input => check != null && !check(input)
                ? (ConsoleColor.Red, "no")
                : (ConsoleColor.Green, "")
            );
        }

        public static T RunFormatted<T>(string prompt, Func<T> action, Func<T, (ConsoleColor color, string prefix)> formatter)
        {
            // No newline is written here, so the suffix or " fail" completes the same console
            // line. An exception from the action or the formatter prints " fail" and is rethrown
            // with its stack intact.
            var reset = $"{prompt} ...";
            Console.Write(reset);
            try
            {
                var result = action();
                var (color, prefix) = formatter(result);
                color.WriteLineColored($" {prefix}");
                return result;
            }
            catch
            {
                ConsoleColor.Red.WriteLineColored(" fail");
                throw;
            }
        }

        public static void WriteColored(this ConsoleColor color, string message, params object[] parms)
        {
            // The message is passed as a composite format string, so any { or } in a prompt is
            // read as a format item.
            WithForegroundColor(color, () => Console.Write(message, parms));
        }

        public static void WriteLineColored(this ConsoleColor color, string message, params object[] parms)
        {
            WithForegroundColor(color, () => Console.WriteLine(message, parms));
        }

        private static string ReadMasked(char mask)
        {
            var result = new StringBuilder();
            while (true)
            {
                // Intercepting the key keeps it from being echoed; only the mask character is
                // written.
                ConsoleKeyInfo key = Console.ReadKey(true);
                switch (key.Key)
                {
                    case ConsoleKey.Enter:
                        // Finish
                        Console.WriteLine();
                        return result.ToString();
                    case ConsoleKey.Backspace:
                    // Left arrow acts like backspace. "\b \b" steps back, blanks the mask
                    // character, and steps back again.
                    case ConsoleKey.LeftArrow:
                        if (result.Length > 0)
                        {
                            // Remove one character
                            result.Length--;
                            Console.Write("\b \b");
                        }
                        continue;
                    default:
                        // Ignore some special keys
                        if (char.IsControl(key.KeyChar))
                        {
                            continue;
                        }
                        if (key.KeyChar == '\0')
                        {
                            // Key value without actual character
                            continue;
                        }
                        result.Append(key.KeyChar);
                        Console.Write(mask);
                        continue;
                }
            }
        }

        public static void RunWithCleanup(Action cleanup, Action action)
        {
            // Because the handler leaves e.Cancel false, Ctrl+C still ends the process; it only
            // gets cleanup in first. If Ctrl+C arrives and the action still finishes, cleanup runs
            // a second time in finally, so it must tolerate repeated calls.
            ConsoleCancelEventHandler handler = (sender, e) => cleanup();
            Console.CancelKeyPress += handler;
            try
            {
                action();
            }
            finally
            {
                Console.CancelKeyPress -= handler;
                cleanup();
            }
        }

        public static void WithForegroundColor(ConsoleColor color, Action action)
        {
            // The color is captured before it changes, so cleanup restores the caller's color
            // rather than a fixed one.
            var original = Console.ForegroundColor;
            RunWithCleanup(
                () => Console.ForegroundColor = original,
                () =>
                {
                    Console.ForegroundColor = color;
                    action();
                });
        }
    }
}
