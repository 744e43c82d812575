using System;

namespace przdo;

/// <summary>
/// Reads a value from the user and validates it.
/// </summary>
public interface IInputReader {
    /// <summary>
    /// The validator returns a message for bad input, which the reader can use to ask again.
    /// </summary>
    T ReadValue<T>(string prompt, Func<T> reader, Func<T, string> validator);
}
