using Rebex.Net;

namespace isowr
{
    /// <summary>
    /// Defines the transporting interface responsible for starting a shell on a remote server.
    /// </summary>
    internal interface IShellTransport
    {
        /// <summary>
        /// Gets the maximum data payload that may be sent to the shell.
        /// </summary>
        int MaxPayloadLength
        {
            // A sender must split any data longer than this value into several writes.
            get;
        }

        /// <summary>
        /// Open should precede any send, and Close ends the shell.
        /// </summary>
        void Open();

        void Close();
    }
}
