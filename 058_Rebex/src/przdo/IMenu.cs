using System.Diagnostics.CodeAnalysis;

namespace przdo;

/// <summary>
/// General definition of a manager for command-line interface (CLI) in the SFTP Server Console app.
/// </summary>
public interface IMenu : IInputReader {
    /// <summary>
    /// Prompts the user for a password and returns it as a string.
    /// <para/>
    /// The expected use case is CLI.
    /// </summary>
    /// <param name="verifyTwice">Set to true to require the user to input the password twice to prevent mistakes.</param>
    /// <returns>Password typed by the user.</returns>
    public string ReadPassword(bool verifyTwice, string passwordPrompt = "Enter password:", string reenterPrompt = "Retype password:", string passwordMismatchMessage = "Passwords do not match!");

    /// <summary>
    /// Returns the user's answer to the prompt.
    /// </summary>
    string Ask(string prompt);

    /// <summary>
    /// The result is non-null whenever a non-null default is given.
    /// </summary>
    [return: NotNullIfNotNull("defaultValue")]
    string AskWithDefault(string defaultValue, string prompt = null);

    /// <summary>
    /// A null default means no answer is assumed.
    /// </summary>
    bool Confirm(string prompt, bool? defaultValue = null);
}
