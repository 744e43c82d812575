using System;

namespace Rebex.Net
{
    /// <summary>
    /// Provides information about an IMAP connection state.
    /// </summary>
    [Serializable]
    public class ImapConnectionState
    {
        /// <summary>
        /// Both fields are fixed at construction; instances never change.
        /// </summary>
        private readonly bool _connected;
        private readonly int _errorCode;



        /// <summary>
        /// Gets a value indicating whether client is connected.
        /// </summary>
        /// <value>
        /// <c>true</c> if client is successfully connected to the server and ready for logging on; <c>false</c> if
        /// connection is broken due to error.
        /// </value>
        public bool Connection
        {
            get { return _connected; }
        }



        /// <summary>
        /// When <see cref="Connection"/> is <c>false</c>, contains numeric value of error code that
        /// specifies what caused the problem.
        /// </summary>
        /// <value>
        /// Error code or <c>0</c> if connection is successfully estabilished.
        /// </value>
        public int NativeErrorCode
        {
            get { return _errorCode; }
        }



        /// <summary>
        /// A connected state is expected to carry error code 0, matching the NativeErrorCode
        /// documentation.
        /// </summary>
        internal ImapConnectionState(bool connected, int errorCode)
        {
            _connected = connected;
            _errorCode = errorCode;
        }



        /// <summary>
        /// Shared success instance; safe to reuse because the state is read-only.
        /// </summary>
        internal static readonly ImapConnectionState OK = new ImapConnectionState(true, 0);
    }
}
