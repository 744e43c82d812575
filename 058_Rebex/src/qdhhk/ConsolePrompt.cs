/*
 * Console prompts for yes/no answers, masked secrets, confirmed new passwords, free text with a
 * default, and labelled operations. Prompts go out as Spectre markup through Output.Terminal with
 * user text escaped, while answers come straight from System.Console. ReadNewPassword builds on
 * ReadSecret, and Run prints its label before the work and the outcome on the same line after it.
 */
using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;
using System;
using System.Text;
using JetBrains.Annotations;
using Spectre.Console;
using Output = zalbenor.Output;

namespace qdhhk;

[PublicAPI]
public static class ConsolePrompt
{
    private const string QuestionColor = "white";

    public static bool Confirm (string title, bool? defaultValue = null)
    {
        // The default answer is shown in upper case, so a default of true gives (Y/n), false gives
        // (y/N) and no default gives (y/n).
        var yesText = defaultValue.HasValue && defaultValue.Value ? "Y" : "y";
        var noText = defaultValue.HasValue && !defaultValue.Value ? "N" : "n";

        while (true)
        {
            Output.Terminal.Markup($"[{QuestionColor}][bold][[?]][/] {title.EscapeMarkup()}[lightslategrey] ({yesText.EscapeMarkup()}/{noText.EscapeMarkup()})[/]: ");
            // ReadLine returns null at end of input; the default is then taken, or no when there is
            // none.
            var response = Console.ReadLine()?.ToLowerInvariant().Trim();
            // Input is lower-cased and trimmed, so " Y " counts as yes. Any other text, or an
            // empty line with no default, matches no case and the question is asked again.
            switch (response)
            {
                case "y": return true;
                case "n": return false;
                case null: return defaultValue ?? false;
                case { Length: 0 } when defaultValue.HasValue: return defaultValue.Value;
            }
        }
    }

    [CanBeNull]
    public static string ReadSecret(string title)
    {
        Output.Terminal.Markup($"[{QuestionColor}][bold][[?]][/] {title.EscapeMarkup()}: ");

        if (ommjr.etknm(rmcvz.zllqn)) return ommjr.aredj;

        var resultChars = new StringBuilder();
        while (true)
        {
            var i = Console.ReadKey(true);
            switch (i.Key)
            {
                // Both keys delete the last character. The sequence \b \b moves back, overwrites
                // the asterisk with a space and moves back again.
                case ConsoleKey.Backspace:
                case ConsoleKey.LeftArrow:
                    if (resultChars.Length > 0)
                    {
                        resultChars.Length--;
                        Console.Write($"\b \b");
                    }
                    break;

                case ConsoleKey.Enter:
                    Console.WriteLine();
                    return resultChars.ToString().NullIfEmpty();

                default:
                    // Control characters are ignored, and keys whose KeyChar is 0 add nothing.
                    // Each accepted character is echoed as one asterisk.
                    if (Char.IsControl(i.KeyChar)) break;
                    if (i.KeyChar != 0)
                    {
                        resultChars.Append(i.KeyChar);
                        Console.Write('*');
                    }
                    break;
            }
        }
    }

    [CanBeNull]
    public static string ReadNewPassword(bool allowEmpty, string title1 = "Enter password:", string title2 = "Retype password:", string mismatchMessage = "Passwords do not match!")
    {
        if (ommjr.etknm(rmcvz.zllqn)) return ommjr.aredj;

        // Both titles are left-padded to the longer length so the entries line up. With the
        // default titles, Enter password: (15 characters) gets one leading space to match Retype
        // password: (16).
        var maxTitleLength = Math.Max(title1.Length, title2.Length);
        while (true)
        {
            string result;
            // Unless allowEmpty is set, the first prompt repeats while ReadSecret returns null. A
            // mismatch restarts from the first prompt.
            while (true)
            {
                result = ReadSecret(title1.PadLeft(maxTitleLength));
                if (allowEmpty || result != null) break;
            }

            var repeat = ReadSecret(title2.PadLeft(maxTitleLength));
            if (result == repeat) return result;
            Output.Screen.Warning(mismatchMessage);
            Console.WriteLine();
        }
    }

    [return: System.Diagnostics.CodeAnalysis.NotNullIfNotNull(nameof(defaultValue))]
    [CanBeNull]
    public static string Ask([NotNull] string title, [CanBeNull] string defaultValue = null)
    {
        var defaultValueText = defaultValue == null ? "" : " (Enter for " + defaultValue + ")";
        Output.Terminal.Markup($"[{QuestionColor}][bold][[?]][/] {title.EscapeMarkup()}{defaultValueText.EscapeMarkup()} [orange1]>[/] ");
        var value = Console.ReadLine();
        // Null or whitespace-only input falls back to defaultValue, which may itself be null.
        return !String.IsNullOrWhiteSpace(value) ? value : defaultValue;
    }

    public static T Run<T>(string title, Func<T> function, Func<T, string> stringSelector)
    {
        var titleText = $"{title} ";
        // The label is padded to 40 columns so that, for short titles, the result markup written
        // afterwards starts in the same column.
        var paddedTitle = titleText.PadRight(40);
        Output.Screen.Markup(paddedTitle.EscapeMarkup());

        try
        {
            T result;
            // Output is suppressed while function runs so the label line stays intact. If function
            // or stringSelector throws, the line is finished with failed and the exception is
            // rethrown.
            using (Output.Screen.Suppress())
            {
                result = function();
            }
            var resultMarkup = stringSelector(result);
            Output.Screen.MarkupLine(" " + resultMarkup + " ");
            return result;
        }
        catch
        {
            Output.Screen.MarkupLine(" failed");
            throw;
        }
    }
}
