/*
 * Console helpers for interactive setup: colored prompts, yes/no and string questions, masked
 * password entry, and captioned steps that print an [OK], [FAILED] or [ERROR] status. Every
 * colored write goes through WithColor, which uses WithCleanup to restore the previous foreground
 * color after the write, including when Ctrl+C is pressed during it. RunStep and RunCheck both
 * delegate to RunWithStatus and differ only in how a result maps to a status.
 */
using System;
using System.Text;

namespace Common
{
    public static class ConsoleEx
    {
        private const ConsoleColor PromptColor = ConsoleColor.White;
        private const ConsoleColor WarningColor = ConsoleColor.Yellow;

        public static bool AskYesNo(string question, bool? defaultAnswer = null)
        {
            // Loops until it gets a usable answer; unrecognized text, or an empty line when there
            // is no default, asks the question again.
            while (true)
            {
                // The default answer is shown in upper case, e.g. "[Y/n]" when defaultAnswer is true.
                string yes = defaultAnswer == true ? "Y" : "y";
                string no = defaultAnswer == false ? "N" : "n";

                Write(PromptColor, $"{question} [{yes}/{no}]? ");

                // A null from ReadLine at end of input gives the default, or no when there is none.
                var answer = Console.ReadLine()?.ToLowerInvariant().Trim();
                switch (answer)
                {
                    case "y":
                        return true;

                    case "n":
                        return false;

                    case null:
                        return defaultAnswer ?? false;

                    case "":
                        // A blank or whitespace-only line becomes "" after Trim and takes the
                        // default if one exists.
                        if (defaultAnswer.HasValue) return defaultAnswer.Value;

                        continue;

                    default:
                        continue;
                }
            }
        }

        public static string ReadPassword(string prompt)
        {
            Write(PromptColor, prompt);

            Console.Write(' ');
            return ReadMasked('*');
        }

        public static string AskString(string prompt, string defaultValue = null)
        {
            // With a default, a blank line returns that default; otherwise the raw line is
            // returned untrimmed, or null at end of input.
            var hint = defaultValue == null ? "" : "Press [Enter] to set \"" + defaultValue + "\". ";

            Write(PromptColor, prompt + ": " + hint);
            var line = Console.ReadLine();
            if (string.IsNullOrWhiteSpace(line) && defaultValue != null) return defaultValue;
            return line;
        }

        public static void RunStep(string caption, Action action)
        {
            // The action is wrapped as a function returning a dummy 0 so it can reuse
            // RunWithStatus; if it returns normally, the status is always OK.
            RunWithStatus(caption, () =>
            {
                action();
                return 0;
            }, _ => (ConsoleColor.Green, "OK"));
        }

        public static T RunCheck<T>(string caption, Func<T> check, Predicate<T> isOk = null)
        {
            // Without isOk every completed check counts as OK; the predicate can only change the
            // status to FAILED, and the result is returned either way.
            return RunWithStatus(caption, check, x =>
                isOk != null && !isOk(x) ? (ConsoleColor.Red, "FAILED") : (ConsoleColor.Green, "OK"));
        }

        public static T RunWithStatus<T>(string caption, Func<T> func, Func<T, (ConsoleColor color, string rtext)> getStatus)
        {
            Console.Write(caption + "… ");
            try
            {
                var result = func();
                var (color, text) = getStatus(result);

                WriteLine(color, $"[{text}]");
                return result;
            }
            catch
            {
                // Any exception prints [ERROR] on the caption line and is rethrown unchanged, so
                // callers still see the failure.
                WriteLine(ConsoleColor.Red, $"[ERROR]");
                throw;
            }
        }

        public static void Write(this ConsoleColor color, string format, params object[] args)
        {
            void write() => Console.Write(format, args);
            WithColor(color, write);
        }

        public static void WriteLine(this ConsoleColor color, string format, params object[] args)
        {
            void writeLine() => Console.WriteLine(format, args);
            WithColor(color, writeLine);
        }

        private static string ReadMasked(char mask)
        {
            var sb = new StringBuilder();
            while (true)
            {
                var key = Console.ReadKey(true);
                switch (key.Key)
                {
                    case ConsoleKey.Enter:
                        Console.WriteLine();
                        return sb.ToString();

                    case ConsoleKey.Backspace:
                    // LeftArrow acts like Backspace; "\b \b" moves back, blanks the mask character
                    // and moves back again.
                    case ConsoleKey.LeftArrow:
                        if (sb.Length > 0)
                        {
                            sb.Length--;
                            Console.Write("\b \b");
                        }

                        continue;

                    default:
                        var keyChar = key.KeyChar;
                        // Control characters and keys with no character, such as function keys,
                        // are ignored and not echoed.
                        if (char.IsControl(keyChar)) continue;
                        if (keyChar == default) continue;

                        sb.Append(keyChar);
                        break;
                }

                Console.Write(mask);
            }
        }

        /// <summary>
        /// Ensures cleanup action is executed after <paramref name="action"/>  even if Ctrl+C is pressed.
        /// </summary>
        public static void WithCleanup(Action cleanup, Action action)
        {
            // The handler runs cleanup without setting e.Cancel, and the finally block runs it
            // again if the process continues, so cleanup must tolerate running twice.
            void onCancel(object sender, ConsoleCancelEventArgs e) { cleanup(); }
            Console.CancelKeyPress += onCancel;
            try
            {
                action();
            }
            finally
            {
                Console.CancelKeyPress -= onCancel;
                cleanup();
            }
        }

        public static void WithColor(ConsoleColor color, Action action)
        {
            var original = Console.ForegroundColor;
            void restore() => Console.ForegroundColor = original;

            void run()
            {
                Console.ForegroundColor = color;
                action();
            }

            WithCleanup(restore, run);
        }
    }
}
