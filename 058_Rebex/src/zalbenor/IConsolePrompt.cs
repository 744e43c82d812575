/*
 * Console prompts: confirmations, secrets, passwords with optional retype check, and free text
 * with defaults.
 */
using System.Diagnostics.CodeAnalysis;

namespace zalbenor;

public interface IConsolePrompt : IPrompt
{
    bool Confirm(string question, bool? defaultAnswer = default);
    string ReadSecret(string prompt);
    string ReadPassword(bool confirm, string prompt = "Enter password:", string confirmPrompt = "Retype password:", string mismatchMessage = "Passwords do not match!");
    /// <summary>
    /// A non-null default guarantees a non-null answer for the compiler's null analysis.
    /// </summary>
    [return: NotNullIfNotNull("defaultValue")]
    string? Ask(string prompt, string? defaultValue = null);
}
