namespace Rebex.TerminalEmulation
{
    /// <summary>
    /// Expected functionality of escape sequence decoder implementation.
    /// </summary>
    internal interface IEscapeSequenceDecoder
    {
        /// <summary>
        /// Gets or sets the options.
        /// </summary>
        /// <value>The options.</value>
        TerminalOptions Options { get; set; }

        /// <summary>
        /// Gets value indicating if decoder is in an escape sequence.
        /// </summary>
        /// <value>The value indicating if decoder is in an escape sequence.</value>
        bool IsInEscSequence { get; }

        /// <summary>
        /// Textual form of the decoder state, for diagnostics.
        /// </summary>
        string ActualState { get; }

        /// <summary>
        /// Decodes the specified character.
        /// </summary>
        /// <param name="c">The character to decode.</param>
        /// <param name="bIsBackSpaceFromKeyboard">Back space from keyboard flag.</param>
        void Decode(char c, bool bIsBackSpaceFromKeyboard);

        /// <summary>
        /// Writes a character to the terminal.
        /// </summary>
        /// <param name="c">The character to write.</param>
        /// <param name="bfromKeyboard"><c>true</c> if character was received from keyboard; otherwise <c>false</c>.</param>
        void WriteCharacter(char c, bool bfromKeyboard);
    }
}
