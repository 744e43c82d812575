using System;

namespace pynbi
{
    /// <summary>
    /// Type of the TLS message.
    /// </summary>
    internal enum TlsContentType : byte
    {
        /// <summary>
        /// Change cipher specifications message.
        /// </summary>
        ChangeCipherSpec = 20,

        /// <summary>
        /// Alert message.
        /// </summary>
        Alert = 21,

        /// <summary>
        /// Handshake message.
        /// </summary>
        Handshake = 22,

        /// <summary>
        /// Normal data message.
        /// </summary>
        ApplicationData = 23
    }
}
