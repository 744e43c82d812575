/*
 * Console prompt contract built on IPromptReader: a yes/no confirmation with an optional default,
 * free questions, password entry with an optional retype check, and text input that is non-null
 * whenever a non-null default is passed.
 */
using System.Diagnostics.CodeAnalysis;

namespace Rebex.SftpServer.Core;

public interface IConsolePrompt : IPromptReader
{
    bool Confirm(string question, bool? defaultAnswer = null);

    string? Ask(string question);

    string? AskPassword(bool confirm, string prompt = "Enter password:", string retypePrompt = "Retype password:", string mismatchMessage = "Passwords do not match!");

    [return: NotNullIfNotNull("defaultValue")]
    string? AskText(string question, string? defaultValue = null);
}
