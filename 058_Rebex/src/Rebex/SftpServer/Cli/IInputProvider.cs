/*
 * Prompt contract adding yes/no questions, free text, passwords with optional confirmation and
 * values with an optional default to the validating prompt.
 */
using System.Diagnostics.CodeAnalysis;

namespace Rebex.SftpServer.Cli;

/// <summary>
/// Provides user input prompts.
/// </summary>
public interface IInputProvider : IErrorProvider
{
	bool ChoiceYesOrNo(string question, bool? defaultValue = default);

	string UserInput(string prompt);

	string UserPassword(bool confirm, string prompt = "Enter password:", string retypePrompt = "Retype password:", string mismatchMessage = "Passwords do not match!");

	/// <summary>
	/// A non-null default guarantees a non-null result to the compiler.
	/// </summary>
	[return: NotNullIfNotNull("defaultValue")]
	string? UserInputValue(string prompt, string? defaultValue = null);
}
