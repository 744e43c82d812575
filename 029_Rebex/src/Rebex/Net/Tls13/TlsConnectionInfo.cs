/*
 * Mutable record of one TLS 1.3 connection's negotiated state: certificates, cipher, application
 * protocol, server Finished data, the latest session ticket, and the connection ids. It also owns
 * a switch that controls whether application data may be read, turned on and off through
 * AllowReadData and DisallowReadData.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace Rebex.Net.Tls13
{
    using AsyncHelpers;

    using Rebex.Net.Tls13.ConnectionProtocol;
    using Rebex.Net.Tls13.CryptoServices;
    using Rebex.Net.Tls13.CryptoServices.PresharedKey;
    using Rebex.Net.Tls13.HandshakeProtocol.Extensions.Client;
    using Rebex.Utils;
    using Rebex.Utils.Functional;

    /// <summary>
    /// Contains info about current TLS 1.3 connection.
    /// </summary>
    internal class TlsConnectionInfo : ITlsConnectionInfo
    {
        public const string PSK_SESSION_TICKETS_DISABLED = "PskSessionTickets are disabled.";
        /// <summary>
        /// Backs IsReadAllowed; it starts off, so reading is not allowed until AllowReadData is
        /// called.
        /// </summary>
        readonly OnOffSwitch _publishAllowed;

        public TlsConnectionInfo()
        {
            _publishAllowed = new OnOffSwitch();
            CertificatePair = Optional<ClientServerCertificatePair>.None;
            Cipher = Optional<TlsCipher>.None;
            ApplicationProtocol = string.Empty;
            // Starts at -1, the shared undefined-id constant, until a real id is assigned.
            Tls13ConnectionId = Tls13CommonConstants.UNDEFINED_TLS_CONNECTION_ID;
            OldTlsSocketId = null;
        }

        public int Tls13ConnectionId { get; set; }
        public int? OldTlsSocketId { get; set; }
        public Optional<ClientServerCertificatePair> CertificatePair { get; set; }
        public Optional<TlsCipher> Cipher { get; set; }
        /// <summary>
        /// Both accessors always throw InvalidOperationException, so callers must use
        /// LastPskSessionTicket instead.
        /// </summary>
        public ThreadSafeMinimalisticList<PskSessionTicket> PskSessionTickets 
        {
            get { throw new InvalidOperationException(PSK_SESSION_TICKETS_DISABLED); } 
            set { throw new InvalidOperationException(PSK_SESSION_TICKETS_DISABLED); }
        }
        public PskSessionTicket LastPskSessionTicket { get; set; }
        public bool IsReadAllowed { get { return _publishAllowed.IsOn; } }
        public string ApplicationProtocol { get; set; }
        public ArrayView<byte> ServerFinishedData { get; set; }

        /// <summary>
        /// Passes on whatever the switch's On call returns.
        /// </summary>
        public bool AllowReadData()
        {
            return _publishAllowed.On();
        }

        public bool DisallowReadData()
        {
            return _publishAllowed.Off();
        }
    }
}
