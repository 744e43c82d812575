namespace Rebex.TerminalEmulation
{
    /// <summary>
    /// Data sender abstraction for <see cref="DataProcessingTerminalControl"/>.
    /// </summary>
    internal interface IDataSender
    {
        /// <summary>
        /// Gets a value indicating whether if sender is bound.
        /// </summary>
        /// <value><c>true</c> if sender is bound; otherwise, <c>false</c>.</value>
        bool IsBound { get; }

        /// <summary>
        /// Gets a value indicating whether if data sender connected.
        /// </summary>
        /// <value><c>true</c> if data sender connected; otherwise, <c>false</c>.</value>
        bool IsConnected { get; }

        /// <summary>
        /// Sends data.
        /// </summary>
        /// <param name="data">Data to send.</param>
        void Send(string data);

        /// <summary>
        /// Sends the byte array.
        /// </summary>
        /// <param name="buffer">Data buffer.</param>
        /// <param name="offset">Starting position in the buffer.</param>
        /// <param name="count">The length of the data to send.</param>
        void Send(byte[] buffer, int offset, int count);

        /// <summary>
        /// Sends the break.
        /// </summary>
        /// <param name="breakLength">Length of break in ms.</param>
        void SendBreak(int breakLength);

        /// <summary>
        /// Sends the string formed by the characters of the array.
        /// </summary>
        /// <param name="arr">The array with characters to send.</param>
        void SendCharArray(char[] arr);

        /// <summary>
        /// Sends the string formed by the characters of the array. Overload for sequences with specific values greater than 127.
        /// </summary>
        /// <param name="bytesToSend">The array with characters to send.</param>
        /// <param name="icount">Length of the array.</param>
        void SendByteArray(byte[] bytesToSend, int icount);
    }
}
