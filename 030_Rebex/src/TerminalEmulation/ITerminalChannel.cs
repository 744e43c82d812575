namespace TerminalEmulation
{
    /// <summary>
    /// Byte and character channel between the terminal and its connection. ReadChar blocks up to
    /// the timeout and throws rather than returning -1, while TryReadChar never waits, so callers
    /// pick one by whether they may block. TryReadChar reports how many bytes the character took
    /// under Encoding, so a multi-byte character counts more than one toward Available.
    /// ReceiveSpeed is null when no receive speed applies.
    /// </summary>
    internal interface ITerminalChannel
    {
        /// <summary>
        /// Gets a value indicating whether the terminal can receive input.
        /// </summary>
        bool CanReceive { get; }

        /// <summary>
        /// Gets a value indicating whether the terminal can accept output.
        /// </summary>
        bool CanSend { get; }

        /// <summary>
        /// Gets the number of available bytes.
        /// </summary>
        int Available { get; }

        /// <summary>
        /// Reads a character. Blocks for a given amount of time, if needed,
        /// until there is a character to read. Does not return -1. Throws TimeoutException
        /// if a character cannot be successfully read in given timeout.
        /// </summary>
        /// <param name="timeout">Timeout in milliseconds.
        /// TimeDelay.Infinity waits forever, TimeDelay.Zero does not wait.</param>
        /// <returns>The next available character.</returns>
        int ReadChar(int timeout);

        /// <summary>
        /// Reads a sequence of bytes.
        /// </summary>
        int Read(byte[] buffer, int offset, int count);

        /// <summary>
        /// Writes a range of bytes.
        /// </summary>
        void Write(byte[] buffer, int offset, int count);

        /// <summary>
        /// Tries to read a character.
        /// </summary>
        /// <param name="character">The character read.</param>
        /// <param name="byteCount">Number of bytes the character occupied.</param>
        /// <returns>True if a character was read, otherwise false.</returns>
        bool TryReadChar(out char character, out int byteCount);

        /// <summary>
        /// Gets the receive speed of the terminal connection (in bits per second, bit/s).
        /// </summary>
        /// <returns>Null when there is no relevant receive connection speed to be retrieved.</returns>
        System.Nullable<int> ReceiveSpeed { get; }

        /// <summary>
        /// Flushes the accumulated output buffer.
        /// </summary>
        void Flush();

        /// <summary>
        /// Native flow control
        /// </summary>
        bool UsesNativeFlowControl();

        /// <summary>
        /// Gets the encoding corresponding to the terminal.
        /// </summary>
        System.Text.Encoding Encoding { get; }
    }
}
