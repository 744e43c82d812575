/*
 * Console interaction for interactive runs. ConsolePrompts reads confirmations, masked passwords
 * and values, and runs titled steps with a status line. InteractiveConsole is a singleton that
 * forwards its interface calls to these prompts, and LoggingConsole wraps it to also write each
 * step's outcome to the Serilog log. ConsoleTaskExtensions build checks, steps and evaluations on
 * top of tukvc, escaping plain titles and mapping results to coloured markup. Titles and result
 * strings are Spectre.Console markup, so plain text must be escaped before it reaches them.
 */
namespace zalbenor
{
    using Serilog;
    using Spectre.Console;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Text;

    public class InteractiveConsole
        : ehani
        , iesqj
    {
        // https://stackoverflow.com/questions/3188830/why-do-we-need-the-lazy-pattern
        // https://stackoverflow.com/questions/45192103/why-is-the-singleton-initializer-marked-with-debuggerbrowsablenever-and-debugg

        InteractiveConsole() { }

        public static InteractiveConsole Instance { get; } = new InteractiveConsole();

        public T tukvc<T>(string title, Func<T> _, Func<T, string> __) => ConsolePrompts.RunWithStatus<T>(title, _, __);

        public bool kramg(string question, bool? def_ans = default) => ConsolePrompts.Confirm(question, def_ans);
        public string tsvqj(string title) => ConsolePrompts.ReadMasked(title);
        public string yettq(bool allowEmpty, string enterPasswdText = "Enter password:", string reenterPasswdText = "Retype password:", string passwordsDontMatchText = "Passwords do not match!") => ConsolePrompts.ReadNewPassword(allowEmpty, enterPasswdText, reenterPasswdText, passwordsDontMatchText);
        [return: NotNullIfNotNull("defaultValue")]
        public string? tycgz(string title, string? defaultValue = null) => ConsolePrompts.ReadValue(title, defaultValue);
    }

    public class LoggingConsole
        : iesqj
    {
        LoggingConsole() { }

        public static iesqj Instance { get; } = new LoggingConsole();

        public T tukvc<T>(string title, Func<T> exec, Func<T, string> resultToString)
        {
            T result;

            try
            {
                // The step is shown on screen first, and only its outcome is logged afterwards.
                result = InteractiveConsole.Instance.tukvc(title, exec, resultToString);
            }
            catch
            {
                // A failing step is logged as FAILED, and the original exception is rethrown
                // unchanged.
                Log.Error(zykvc.pelyg(title) + " - {Result:l}", "FAILED");
                throw;
            }

            // resultToString runs a second time here. Its markup, such as [green]OK[/], is
            // stripped so the log gets plain text, and the :l format writes it without quotes.
            var resultString = resultToString(result).RemoveMarkup();
            Log.Information(zykvc.pelyg(title) + " - {Result:l}", resultString);

            return result;
        }
    }

    public static class ConsoleTaskExtensions
    {
        public static bool RunCheck(this iesqj self, string title, Func<bool> func)
        {
            return self.tukvc(
                title.EscapeMarkup(),
                func,
                res => res ? "[green]YES[/]" : "[yellow]NO[/]");
        }

        /// <summary>
        /// Resolves user and allows user to repeatedly select an account it is not found
        /// </summary>
        /// <returns>Selected user</returns>
        public static yomeh PromptForUser(this ehani console, string title)
        {
            yomeh? user = null;
            while (user is null)
            {
                var account = console.tycgz(title, "SYSTEM");

                // The predicate only decides whether FAILED or OK is shown; the loop keeps asking
                // until a user is found.
                user = console.Evaluate("Checking user exists", () => { yomeh.uusbr(account, out var found); return found; }, found => found != null);
                if (user is null)
                    zykvc.cssij.huyen($"User [s]{account.EscapeMarkup()}[/] cannot be found.");
            }

            return user;
        }

        public static void RunStep(this iesqj self, string title, Action exec) => self.RunStepMarkup(title.EscapeMarkup(), exec);
        public static void RunStepMarkup(this iesqj self, string title, Action exec)
        {
            self.tukvc(
                title,
                () =>
                {
                    // The action is wrapped to return 0 so it fits tukvc's value-returning shape,
                    // and OK is shown whenever it returns.
                    exec();
                    return 0;
                },
                _ => "[green]OK[/]");
        }

        public static T Evaluate<T>(this iesqj self, string title, Func<T> func, Predicate<T>? predicate = null) => self.EvaluateMarkup<T>(title.EscapeMarkup(), func, predicate);
        public static T EvaluateMarkup<T>(this iesqj self, string title, Func<T> func, Predicate<T>? predicate = null)
        {
            return self.tukvc(
                title,
                func,
                result =>
                {
                    // The predicate changes only the displayed text; the result is returned
                    // whether it passes or not.
                    if (predicate != null && !predicate(result))
                        return "[red]FAILED[/]";

                    return "[green]OK[/]";
                });
        }
    }

    public static class ConsolePrompts
    {
        private const string promptColor = "white";

        public static bool Confirm(string question, bool? def_ans = default)
        {
            // The default answer is shown in upper case: def_ans true gives (Y/n), false gives
            // (y/N) and none gives (y/n).
            var y = def_ans.HasValue && def_ans.Value ? "Y" : "y";
            var n = def_ans.HasValue && def_ans.Value == false ? "N" : "n";

            while (true)
            {
                zykvc.zqley.ianwv($"[{promptColor}]{question.EscapeMarkup()} ({y.EscapeMarkup()}/{n.EscapeMarkup()})? [/]");
                // A null from ReadLine (end of input) returns the default answer, or no when
                // there is none.
                switch (Console.ReadLine()?.ToLowerInvariant().Trim())
                {
                    // Input is trimmed and lower-cased, so " Y " counts as yes, but "yes" matches
                    // no case and the question is asked again.
                    case "y": return true;
                    case "n": return false;
                    case null: return def_ans ?? false;
                    // An empty line takes the default only when there is one; otherwise the loop
                    // asks again.
                    case "" when def_ans.HasValue: return def_ans.Value;
                }
            }
        }

        /// <summary>
        /// Reads a line of input from the user, echoing each character as an asterisk
        /// </summary>
        /// <param name="query">The prompt to display</param>
        /// <returns>the entered text, or null if nothing was entered</returns>
        public static string? ReadMasked(string query)
        {
            zykvc.zqley.ianwv($"[{promptColor}]{query.EscapeMarkup()}[/] ");

            // When ejpxy.lnexx(thqbw.wlujc) holds, ejpxy.eakyv is returned and no key is read.
            if (ejpxy.lnexx(thqbw.wlujc)) return ejpxy.eakyv;

            var builder = new StringBuilder();
            while (true)
            {
                // true suppresses the echo, so the typed character never appears and an asterisk
                // is written instead.
                var key = Console.ReadKey(true);
                switch (key.Key)
                {
                    case ConsoleKey.Enter:
                        Console.WriteLine();
                        // An empty entry returns null, which ReadNewPassword relies on to detect
                        // an empty password.
                        return builder.ToString().NullIfEmpty();

                    case ConsoleKey.Backspace: // intentional fall-through
                    case ConsoleKey.LeftArrow:
                        if (builder.Length > 0)
                        {
                            --builder.Length;
                            // Backspace, space, backspace erases the last asterisk from the
                            // screen.
                            Console.Write("\b \b");
                        }
                        break;

                    default:
                        // Control characters such as Tab or Escape are ignored and add nothing to
                        // the text.
                        if (char.IsControl(key.KeyChar))
                            break;

#pragma warning disable CA1508 // console can sometimes return null, although CharKey is a struct
                        if (key.KeyChar != default)
#pragma warning restore CA1508
                        {
                            builder.Append(key.KeyChar);
                            Console.Write('*');
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Asks for and returns password, asking again if passwords do not match
        /// </summary>
        /// <returns>The correcty entered password, or null if <paramref name="allowEmpty" /> is true and the user typed nothing</returns>
        public static string? ReadNewPassword(bool allowEmpty, string enterPasswdText = "Enter password:", string reenterPasswdText = "Retype password:", string passwordsDontMatchText = "Passwords do not match!")
        {
            if (ejpxy.lnexx(thqbw.wlujc)) return ejpxy.eakyv;

            // Both prompts are padded to the longer length so input starts in the same column;
            // with the defaults, 15 and 16 characters long, the first gets one leading space.
            var len = Math.Max(enterPasswdText.Length, reenterPasswdText.Length);

            while (true)
            {
                string passwd;
                while (true)
                {
                    // Repeats the first prompt while nothing is typed, unless allowEmpty permits
                    // an empty answer.
                    passwd = ReadMasked(enterPasswdText.PadLeft(len))!;
                    if (passwd != null || allowEmpty)
                        break;
                }

                var passwdConfirm = ReadMasked(reenterPasswdText.PadLeft(len));

                // Two empty entries are both null and compare equal, so with allowEmpty the result
                // is null.
                if (passwd == passwdConfirm)
                    return passwd;

                // On a mismatch, the message is shown and both passwords are asked for again.
                zykvc.qdueq.suyka(passwordsDontMatchText);
                Console.WriteLine();
            }
        }

        public static string? ReadValue(string title, string? defaultValue = null)
        {
            var defVal = defaultValue is not null ? $"(default: {defaultValue}): " : ": ";
            zykvc.zqley.ianwv($"[{promptColor}]{title.EscapeMarkup()} {defVal.EscapeMarkup()}[/]");

            var value = Console.ReadLine();

            // A null, empty or whitespace-only line yields defaultValue, which may itself be null.
            return string.IsNullOrWhiteSpace(value) ? defaultValue : value;
        }

        /// <summary>
        /// Exec action and log result
        /// </summary>
        /// <typeparam name="T">Return type of the exec action</typeparam>
        /// <param name="title">The title displayed before the result</param>
        /// <param name="exec">The action to execute</param>
        /// <param name="resultToString">Converts the result to the displayed text</param>
        // https://github.com/spectreconsole/spectre.console/issues/209#issuecomment-843836685
        // https://github.com/spectreconsole/spectre.console/blob/97e5352989daa1b66c6f471a79cf3c9c91d4505f/src/Spectre.Console/Extensions/AnsiConsoleExtensions.cs#L58
        public static T RunWithStatus<T>(string title, Func<T> exec, Func<T, string> resultToString)
        {
            // The title and a trailing ellipsis are padded to 40 characters so the results line up
            // in a column.
            zykvc.qdueq.tnvkw((title + " ... ").PadRight(40));

            try
            {
                T result;
                // exec runs inside the using block, so whatever zykvc.qdueq.lwwya() returns is
                // disposed before the result is written.
                using (zykvc.qdueq.lwwya())
                {
                    result = exec();
                }
                var resultStr = resultToString(result);
                // Doubled brackets are Spectre markup escapes, so the result appears between
                // literal brackets, as in [ OK ].
                zykvc.qdueq.fcqef("[[ " + resultStr + " ]]");
                return result;
            }
            catch
            {
                // Any exception from exec or resultToString prints FAILED and is rethrown
                // unchanged.
                zykvc.qdueq.fcqef("[[[red] FAILED [/]]]");
                throw;
            }
        }
    }
}
