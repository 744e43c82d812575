using System.Net.Sockets;
using Rebex;
using Rebex.Net;

namespace aodgs
{
    /// <summary>
    /// Internal interface for the TLS/SSL owner instance.
    /// </summary>
    internal interface ISecurityOwner
    {
        /// <summary>
        /// Gets a value indicating whether the instance configuration is for SSL/TLS client (<see langword="false"/>) or server (<see langword="true"/>).
        /// </summary>
        bool IsServer { get; }

        /// <summary>
        /// Triggers the ClientHelloReceived event.
        /// </summary>
        /// <param name="ea">The <see cref="TlsClientHelloReceivedEventArgs"/> object with client hello information.</param>
        void OnClientHelloReceived(TlsClientHelloReceivedEventArgs ea);

        /// <summary>
        /// Internal log writer.
        /// </summary>
        bnagu LogWriter { get; }
    }
}
