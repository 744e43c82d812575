using System;
using System.Text;

namespace Common
{
    public static class ConsoleEx
    {
        private const ConsoleColor PromptColor = ConsoleColor.White;
        private const ConsoleColor WarningColor = ConsoleColor.Yellow;

        public static bool AskYesNo(string p0, bool? p1 = null)
        {
            while (true)
            {
                // The default answer is shown in upper case, e.g. "[Y/n]" when p1 is true.
                string c = p1 == true ? "Y" : "y";
                string d = p1 == false ? "N" : "n";

                Write(PromptColor, $"{p0} [{c}/{d}]? ");

                // A null from ReadLine at end of input gives the default, or no when there is none.
                var a = Console.ReadLine()?.ToLowerInvariant().Trim();
                switch (a)
                {
                    case "y":
                        return true;

                    case "n":
                        return false;

                    case null:
                        return p1 ?? false;

                    // Empty input returns the default when one is given; otherwise the question is
                    // asked again.
                    case "":
                        if (p1.HasValue) return p1.Value;

                        continue;

                    default:
                        continue;
                }
            }
        }

        public static string ReadPassword(string p0)
        {
            Write(PromptColor, p0);

            Console.Write(' ');
            return ReadMasked('*');
        }

        public static string AskString(string p0, string p1 = null)
        {
            var c = p1 == null ? "" : "Press [Enter] to set \"" + p1 + "\". ";

            Write(PromptColor, p0 + ": " + c);
            var a = Console.ReadLine();
            // Whitespace-only input also counts as accepting the default; without a default the
            // raw line, possibly null, is returned.
            if (string.IsNullOrWhiteSpace(a) && p1 != null) return p1;
            return a;
        }

        public static void RunStep(string p0, Action p1)
        {
            RunWithStatus(p0, () =>
            {
                p1();
                return 0;
            }, _ => (ConsoleColor.Green, "OK"));
        }

        public static T RunCheck<T>(string p0, Func<T> p1, Predicate<T> p2 = null)
        {
            return RunWithStatus(p0, p1, x =>
                p2 != null && !p2(x) ? (ConsoleColor.Red, "FAILED") : (ConsoleColor.Green, "OK"));
        }

        public static T RunWithStatus<T>(string p0, Func<T> p1, Func<T, (ConsoleColor color, string rtext)> p2)
        {
            Console.Write(p0 + "… ");
            try
            {
                var y = p1();
                var (a, x) = p2(y);

                WriteLine(a, $"[{x}]");
                return y;
            }
            catch
            {
                WriteLine(ConsoleColor.Red, $"[ERROR]");
                // The status is printed before rethrowing so the console line is always finished.
                throw;
            }
        }

        public static void Write(this ConsoleColor p0, string p1, params object[] p2)
        {
            void write() => Console.Write(p1, p2);
            WithColor(p0, write);
        }

        public static void WriteLine(this ConsoleColor p0, string p1, params object[] p2)
        {
            void writeLine() => Console.WriteLine(p1, p2);
            WithColor(p0, writeLine);
        }

        private static string ReadMasked(char p0)
        {
            var sb = new StringBuilder();
            while (true)
            {
                // Reading with intercept keeps typed characters from echoing, so only the mask
                // appears.
                var r = Console.ReadKey(true);
                switch (r.Key)
                {
                    case ConsoleKey.Enter:
                        Console.WriteLine();
                        return sb.ToString();

                    case ConsoleKey.Backspace:
                    // Left arrow acts as backspace because there is no cursor movement inside the
                    // masked text.
                    case ConsoleKey.LeftArrow:
                        if (sb.Length > 0)
                        {
                            sb.Length--;
                            // Back, blank, back erases the last mask character on screen.
                            Console.Write("\b \b");
                        }

                        continue;

                    default:
                        var c = r.KeyChar;
                        // Control and empty key chars are skipped so they neither enter the result
                        // nor print a mask.
                        if (char.IsControl(c)) continue;
                        if (c == default) continue;

                        sb.Append(c);
                        break;
                }

                // One mask character is printed per appended character, keeping the screen in step
                // with the buffer.
                Console.Write(p0);
            }
        }

        /// <summary>
        /// Ensures cleanup action is executed after <paramref name="p1"/>  even if Ctrl+C is pressed.
        /// </summary>
        public static void WithCleanup(Action p0, Action p1)
        {
            void onCancel(object a, ConsoleCancelEventArgs e) { p0(); }
            // The handler runs cleanup on Ctrl+C, since the finally block may not run when the
            // process is terminated.
            Console.CancelKeyPress += onCancel;
            try
            {
                p1();
            }
            finally
            {
                Console.CancelKeyPress -= onCancel;
                // Cleanup may run twice if Ctrl+C fires and the action still finishes, so it must
                // tolerate repeats.
                p0();
            }
        }

        public static void WithColor(ConsoleColor p0, Action p1)
        {
            // The original colour is captured before the change so it can be restored even on
            // cancel.
            var original = Console.ForegroundColor;
            void restore() => Console.ForegroundColor = original;

            void run()
            {
                Console.ForegroundColor = p0;
                p1();
            }

            WithCleanup(restore, run);
        }
    }
}
