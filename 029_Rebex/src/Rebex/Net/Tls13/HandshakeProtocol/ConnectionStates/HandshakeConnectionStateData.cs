/*
 * Holds the mutable data of one handshake as public fields with no behaviour of its own. Values
 * that may be absent are wrapped in Optional, and any code holding the object can read or replace
 * them directly.
 */
using System.Collections.Generic;

using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Net.Tls13.CryptoServices.PresharedKey;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Security.Certificates;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates
{
    internal class HandshakeConnectionStateData
    {
        public Optional<KeyScheduleResultBase> LastTlsSecret;
        /// <summary>
        /// Holds wrappers whose equality compares only the message type, so List lookups such as
        /// Contains, IndexOf or Remove match the first entry of that type, not a specific message.
        /// </summary>
        public List<HandshakeMessageWrapper> Messages;
        public IDictionary<KeyScheduleType, KeyScheduleResultBase> TlsSecrets;
        public ThreadSafeMinimalisticList<PskTicketWithKeySchedule> PskTickets;
        public Optional<PskSessionTicket> SelectedPskTicket;
        public Optional<CertificateChain> ServerCertificate;
        public Optional<CertificateChain> ClientCertificate;
        public bool StoreHandshakeMessages;
        public TlsOriginalSessionData TlsOriginalSessionData;
        public HandshakeSettings HandshakeSettings;
        public Optional<ClientHelloMessage> FirstClientHelloMessage;
        public Optional<ClientHelloMessage> LastClientHelloMessage;
        public Optional<ServerHelloMessage> ServerHelloMessage;
        public Optional<ServerHelloMessage> HelloRetryRequestMessage;
        public int FinishedMessagesCount;
        public ILog? Log;
        /// <summary>
        /// Being a stack, the most recently pushed state is the first one popped or peeked.
        /// </summary>
        public Stack<IHandshakeConnectionState> History;

        /// <summary>
        /// Nullable, so an absent old socket id is null rather than a sentinel number.
        /// </summary>
        public int? OldTlsSocketId;
    }
}
