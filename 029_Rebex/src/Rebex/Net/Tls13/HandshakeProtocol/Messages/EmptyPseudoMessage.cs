/*
 * Placeholder handshake message that records how many more bytes are needed before a full message
 * is available. The shared Default instance records zero, and the constructor rejects negative
 * counts. GetTlsLength reports the count, so a lazily built header carries it as its length. The
 * placeholder cannot drive the state machine, because DoTriggerTransition throws
 * InvalidOperationException.
 */
using System;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;

namespace Rebex.Net.Tls13.HandshakeProtocol.Messages
{
    internal class EmptyPseudoMessage : HandshakeMessageBase
    {
        /// <summary>
        /// Shared instance with a required count of zero.
        /// </summary>
        public static readonly EmptyPseudoMessage Default = new EmptyPseudoMessage();
        private readonly int _requiredBytesForFullMessage;

        public EmptyPseudoMessage() : this(0)
        {
        }

        public EmptyPseudoMessage(int requiredBytesForFullMessage)
        {
            if (requiredBytesForFullMessage < 0)
            {
                throw new ArgumentOutOfRangeException("requiredBytesForFullMessage");
            }

            this._requiredBytesForFullMessage = requiredBytesForFullMessage;
        }

        public int RequiredBytesForFullMessage
        {
            get
            {
                ThrowIfDisposed();
                return this._requiredBytesForFullMessage;
            }
        }

        public override string GetMessageName()
        {
            ThrowIfDisposed();
            return "EmptyPseudoMessage";
        }

        protected override int GetTlsLength()
        {
            return RequiredBytesForFullMessage;
        }

        protected override HandshakeMessageType GetMessageType()
        {
            return HandshakeMessageType.EmptyPseudoMessage;
        }

        protected override Tls13Result<HandshakeTransitionResult> DoTriggerTransition(
            IHandshakeConnectionState connectionState)
        {
            throw new InvalidOperationException();
        }
    }
}
