/*
 * Asks interactive console questions: yes/no confirmation, free text, password entry with an
 * optional retype check, and answers that fall back to a default. It also inherits cached
 * execution by key.
 */
using System.Diagnostics.CodeAnalysis;
using Rebex.SftpServer.YamlConfig;

namespace Rebex.SftpServer
{
	/// <summary>
	/// Interactive console questions.
	/// </summary>
	public interface IConsolePrompt : IExecuteOrUseCache
	{
		bool Confirm(string question, bool? defaultAnswer = null);

		string? Ask(string question);

		string? AskPassword(bool confirm, string prompt = "Enter password:", string retypePrompt = "Retype password:", string mismatchMessage = "Passwords do not match!");

		/// <summary>
		/// The result is non-null whenever a non-null default is passed.
		/// </summary>
		[return: NotNullIfNotNull("defaultValue")]
		string? AskOrDefault(string question, string? defaultValue = null);
	}
}
