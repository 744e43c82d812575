using System;
using System.Text;
using Spectre.Console;

namespace przdo;

/// <summary>
/// Provides console prompts for confirmations, masked passwords and usernames, and a helper that runs a step
/// while reporting its progress.
/// </summary>
public static class FormatHelper {
    /// <summary>
    /// Prompts the user for a yes or no response and returns the result.
    /// </summary>
    /// <param name="message">The message to display to the user when prompting for a yes or no response. Cannot be null.</param>
    /// <param name="defaultValue">The value to return when the user enters an empty line, or <see langword="null"/> to require explicit input.</param>
    /// <returns><see langword="true"/> if the user answers yes; <see langword="false"/> if the user answers no; otherwise,
    /// the value specified by <paramref name="defaultValue"/> when the user enters an empty line.</returns>
    public static bool ConsoleConfirm(string message, bool? defaultValue = null)
    {
        // The markers are rebuilt on every pass so the default answer keeps its marking each time
        // the question is asked again.
        while (true) {
            var affirmative = defaultValue == true ? Constants.Input.DefaultYes : Constants.Input.Yes;
            var negative = defaultValue == false ? Constants.Input.DefaultNo : Constants.Input.No;

            // Both the message and the markers are escaped so square brackets in them are printed
            // as text and not read as Spectre markup.
            Terminal.Prompt.Markup($"[{White}]{message.EscapeMarkup()} ({affirmative.EscapeMarkup()}/{negative.EscapeMarkup()}):[/] ");
            // ReadLine returns null at end of input; the null case below then ends the loop instead
            // of asking again.
            var input = System.Console.ReadLine()
                ?.ToLowerInvariant()
                .Trim();

            switch (input) {
                case Constants.Input.Yes:
                    return true;
                case Constants.Input.No:
                    return false;
                // An empty line counts as an answer only when a default exists; otherwise the
                // question is repeated.
                case "":
                    if (defaultValue is not null) {
                        return defaultValue.Value;
                    }

                    continue;
                // Anything other than the exact yes or no tokens is rejected, so "yes" spelled out
                // only works if it equals the token.
                default:
                    continue;
                // End of input cannot be answered later, so the default is used, or no when none exists.
                case null:
                    return defaultValue ?? false;
            }
        }
    }

    /// <summary>
    /// Reads a masked password from the console.
    /// </summary>
    /// <param name="message">The message to display to the user when prompting for input.</param>
    /// <returns>The entered password, or <see langword="null"/> if nothing was entered.</returns>
    public static string ConsoleMaskedInput(string message) {
        // The prompt is written before the non-interactive check, so output looks the same in both
        // modes.
        Terminal.Prompt.Markup($"[{White}]{message.EscapeMarkup()} [/]");

        if (RuntimeOptions.IsSet(RuntimeOption.NonInteractive))
            return RuntimeOptions.NonInteractiveInput;

        var password = new StringBuilder();

        while (true) {
            // Keys are intercepted so the typed characters never echo; only the mask below is
            // shown.
            var key = System.Console.ReadKey(intercept: true);

            // Handle Enter key
            if (key.Key == ConsoleKey.Enter) {
                System.Console.WriteLine();
                break;
            }

            // Handle Backspace/LeftArrow
            if (key.Key is ConsoleKey.Backspace or ConsoleKey.LeftArrow) {
                // Removing from an empty buffer is skipped so the cursor never moves back over the
                // prompt.
                if (password.Length > 0) {
                    // Left arrow acts like backspace here, because the buffer has no cursor
                    // position and only supports deleting the last character.
                    password.Length--;
                    System.Console.Write(Constants.Input.BackspaceInput);
                }

                continue;
            }

            // Ignore control characters
            if (char.IsControl(key.KeyChar)) {
                continue;
            }

            // Append character and mask it
            if (key.KeyChar != '\0') {
                password.Append(key.KeyChar);
                System.Console.Write('*');
            }
        }

        // An empty entry comes back as null, which the confirmation loop uses to detect that
        // nothing was typed.
        return TextHelper.NullIfEmpty(password.ToString());
    }

    /// <summary>
    /// Prompts the user to enter and confirm a password, masking the input as it is typed.
    /// </summary>
    /// <remarks>The user is asked again until both entries match.</remarks>
    /// <param name="canContinue">Whether an empty password is accepted. Otherwise the password is requested until one is entered.</param>
    /// <param name="enterMessage">The message displayed to prompt the user to enter their password. Cannot be null.</param>
    /// <param name="retypeMessage">The message displayed to prompt the user to retype their password for confirmation. Cannot be null.</param>
    /// <param name="mismatchError">The error message displayed when the two entered passwords do not match.</param>
    /// <returns>The confirmed password.</returns>
    public static string ConsolePasswordConfirmation(bool canContinue, string enterMessage = "Enter password:", string retypeMessage = "Retype password:", string mismatchError = "Passwords do not match!") {
        // In non-interactive mode the preset input is returned without confirmation, since a
        // second read would give the same value.
        if (RuntimeOptions.IsSet(RuntimeOption.NonInteractive))
            return RuntimeOptions.NonInteractiveInput;

        while (true) {
            // Both prompts are padded to the longer length so their colons line up, for example
            // "Enter password:" and " Retype password:" at 16 characters.
            var maxLength = Math.Max(enterMessage.Length, retypeMessage.Length);

            string password;
            do {
                password = ConsoleMaskedInput(enterMessage.PadLeft(maxLength));
            } while (!canContinue && password == null);

            var confirmation = ConsoleMaskedInput(retypeMessage.PadLeft(maxLength));

            // Two empty entries are both null and compare equal, so an empty password passes
            // confirmation.
            if (password == confirmation) {
                return password;
            }

            Terminal.Status.Error(mismatchError);
            System.Console.WriteLine();
        }
    }

    /// <summary>
    /// Prompts the user to enter a new username, optionally using an existing username as the default value.
    /// </summary>
    /// <remarks>This method interacts with the console by writing a prompt and reading a line of input from
    /// the user.</remarks>
    /// <param name="message">The message to display to the user when requesting a new username. Cannot be null.</param>
    /// <param name="existingUsername">The current username to use if the user does not enter a new value. If specified, this value is returned when
    /// no input is provided. Can be null.</param>
    /// <returns>The new username entered by the user, or the existingUsername if the input is empty or whitespace.</returns>
    public static string ConsoleUsernamePrompt(string message, string? existingUsername = null) {
        // Prompt the user for a new username, showing the existing one as the default if present
        var hint = existingUsername is not null
            ? "(" + Constants.Input.Default + " " + existingUsername + ")"
            : string.Empty;
        Terminal.Prompt.Markup($"[{White}]{message.EscapeMarkup()} {hint.EscapeMarkup()}[/]: ");
        // End of input is treated as an empty line, so the existing username is returned.
        var input = System.Console.ReadLine() ?? string.Empty;
        // Whitespace-only input keeps the existing name, which is null when none was given.
        var value = string.IsNullOrWhiteSpace(input)
            ? existingUsername
            : input;
        return value;
    }

    /// <summary>
    /// Runs an action while showing its title and a spinner, then prints a description of the result.
    /// </summary>
    /// <param name="title">The title shown before the action runs.</param>
    /// <param name="action">The action to run.</param>
    /// <param name="describe">Describes the result of the action for output.</param>
    /// <returns>The value returned by <paramref name="action"/>.</returns>
    public static T ConsoleStep<T>(string title, Func<T> action, Func<T, string> describe) {
        // The label is padded to 40 columns so results of successive steps line up, for example
        // "Loading keys..." becomes 40 wide.
        var label = (title + "...").PadRight(40);
        Terminal.Status.Write(label);

        try {
            T result;
            // The spinner is disposed before the result is printed so its animation does not
            // overwrite the description.
            using (Terminal.Status.Spinner()) {
                result = action();
            }

            var description = describe(result);
            // The description is escaped before it is placed inside markup, so square brackets in it
            // are printed as text.
            Terminal.Status.WriteLine("[green]" + description.EscapeMarkup() + "[/]");
            return result;
        } catch {
            Terminal.Status.WriteLine("[red]failed[/]");
            throw;
        }
    }

    private const string White = "white";
}
