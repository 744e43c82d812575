using System.Text;

namespace Rebex.TerminalEmulation
{
    /// <summary>
    /// Data receiver abstraction for <see cref="DataProcessingTerminalControl"/>.
    /// </summary>
    internal interface IDataReceiver
    {
        /// <summary>
        /// Gets a value indicating whether if receiver is bound.
        /// </summary>
        /// <value><c>true</c> if receiver is bound; otherwise, <c>false</c>.</value>
        bool IsBound { get; }

        /// <summary>
        /// Gets a value indicating whether if data receiver connected.
        /// </summary>
        /// <value><c>true</c> if data receiver connected; otherwise, <c>false</c>.</value>
        bool IsConnected { get; }

        /// <summary>
        /// Polls for the next character. 
        /// </summary>
        /// <param name="microSeconds">Wait timeout.</param>
        /// <returns></returns>
        int Poll(int microSeconds);

        /// <summary>
        /// Reads a character out of the current channel. 
        /// </summary>
        /// <param name="c">A character to receive.</param>
        /// <param name="available">The available bytes.</param>
        /// <returns><c>true</c>, if character is received; otherwise <c>false</c> is returned.</returns>
        bool ReadChar(out char c, out int available);

        /// <summary>
        /// Null until the remote side reports an exit code.
        /// </summary>
        int? ExitCode { get; }

        /// <summary>
        /// Closes current data receiver.
        /// </summary>
        void Close();

        /// <summary>
        /// Reapplies the current encoding setting; the result shows whether it was applied.
        /// </summary>
        bool UpdateEncoding();
        Encoding Encoding { get; }

        /// <summary>
        /// Pushes back the last character read, so the next ReadChar returns it again.
        /// </summary>
        void UnReadChar();

        /// <summary>
        /// DataLength is the amount of buffered data; ReadDataOffset is the read position within
        /// it.
        /// </summary>
        int DataLength { get; }
        int ReadDataOffset { get; }

    }
}
