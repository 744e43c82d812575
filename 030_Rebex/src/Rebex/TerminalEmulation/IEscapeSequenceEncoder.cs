using System;

namespace Rebex.TerminalEmulation
{
    /// <summary>
    /// Expected functionality of escape sequence encoder implementation.
    /// </summary>
    internal interface IEscapeSequenceEncoder
    {
        /// <summary>
        /// Gets or sets the options.
        /// </summary>
        /// <value>The options.</value>
        TerminalOptions Options { get; set; }

        /// <summary>
        /// Encodes the specified console key information.
        /// </summary>
        /// <param name="info">The console key.</param>
        /// <returns>Encoded escape sequence.</returns>
        string Encode(ConsoleKeyInfo info);

        /// <summary>
        /// Translates each line feed (LF) in the string to a carriage return - line feed pair (CR-LF).
        /// </summary>
        /// <param name="text">The text to translate.</param>
        /// <returns>Encoded text.</returns>
        string Encode(string text);

    }
}
