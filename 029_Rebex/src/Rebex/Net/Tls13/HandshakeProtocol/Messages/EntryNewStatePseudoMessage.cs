/*
 * Pseudo message with an empty body that carries an optional HandshakeTransitionResult to a
 * connection state through its HandleMessage overload. Unlike the base default, IsPseudoMessage is
 * true here, and GetTlsLength is zero. Empty is a single shared instance carrying None.
 */
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.HandshakeProtocol.Messages
{
    internal class EntryNewStatePseudoMessage : HandshakeMessageBase
    {
        /// <summary>
        /// Built once through the private constructor, so every use of Empty returns the same
        /// object with no transition result.
        /// </summary>
        private static readonly EntryNewStatePseudoMessage _empty = new EntryNewStatePseudoMessage();

        private const string MESSAGE_NAME = "EntryNewStatePseudoMessage";

        public EntryNewStatePseudoMessage(
            Optional<HandshakeTransitionResult> lastHandshakeTransitionResult)
        {
            LastHandshakeTransitionResult = lastHandshakeTransitionResult;
        }

        private EntryNewStatePseudoMessage() : this(Optional<HandshakeTransitionResult>.None)
        {
        }

        /// <summary>
        /// Assigned only by the constructor; None when no earlier result is carried.
        /// </summary>
        public Optional<HandshakeTransitionResult> LastHandshakeTransitionResult { get; private set; }

        public override bool IsPseudoMessage
        {
            get
            {
                ThrowIfDisposed();
                return true;
            }
        }

        public static EntryNewStatePseudoMessage Empty
        {
            get { return _empty; }
        }

        public override string GetMessageName()
        {
            ThrowIfDisposed();
            return MESSAGE_NAME;
        }

        protected override int GetTlsLength()
        {
            return 0;
        }

        protected override HandshakeMessageType GetMessageType()
        {
            return HandshakeMessageType.EntryNewStatePseudoMessage;
        }

        protected override Tls13Result<HandshakeTransitionResult> DoTriggerTransition(
            IHandshakeConnectionState connectionState)
        {
            return connectionState.HandleMessage(this);
        }
    }
}
