/*
 * Models the TLS 1.3 EndOfEarlyData message, which has no body: GetTlsLength is zero, so a lazily
 * built header has length zero. A given header must carry the EndOfEarlyData type. A transition
 * hands the message to the connection state's matching HandleMessage overload.
 */
using System;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;

namespace Rebex.Net.Tls13.HandshakeProtocol.Messages
{
    internal class EndOfEarlyDataMessage : HandshakeMessageBase
    {
        public EndOfEarlyDataMessage(
            HandshakeMessageHeader header) : base(header)
        {
            if (header != null && header.MessageType != HandshakeMessageType.EndOfEarlyData)
            {
                throw new ArgumentException(nameof(header));
            }
        }

        /// <summary>
        /// Header-less form; the header is built on first use.
        /// </summary>
        public EndOfEarlyDataMessage() : this(null)
        {
        }

        public override string GetMessageName()
        {
            ThrowIfDisposed();
            return "EndOfEarlyData";
        }

        protected override int GetTlsLength()
        {
            return 0;
        }

        protected override HandshakeMessageType GetMessageType()
        {
            return HandshakeMessageType.EndOfEarlyData;
        }

        protected override Tls13Result<HandshakeTransitionResult> DoTriggerTransition(
            IHandshakeConnectionState connectionState)
        {
            return connectionState.HandleMessage(this);
        }
    }
}
