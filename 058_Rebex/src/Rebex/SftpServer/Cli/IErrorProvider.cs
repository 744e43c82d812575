/*
 * Prompt contract that reads a value and checks it with a validator returning an optional message.
 */
using System;

namespace Rebex.SftpServer.Cli;

public interface IErrorProvider
{
	T PromptUntilValid<T>(string prompt, Func<T> read, Func<T, string?> validate);
}
