/*
 * Generic prompt that reads a value and formats it for display.
 */
using System;

namespace zalbenor;

public interface IPrompt
{
    T Prompt<T>(string prompt, Func<T> read, Func<T, string> format);
}
