/*
 * Generic prompt contract: it shows a question, reads a value with one function and turns that
 * value into text with another.
 */
using System;

namespace Rebex.SftpServer.Core;

public interface IPromptReader
{
    T Prompt<T>(string question, Func<T> read, Func<T, string> describe);
}
