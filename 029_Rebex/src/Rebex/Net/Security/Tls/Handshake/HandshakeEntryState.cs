/*
 * A content-free pseudo-message fed to the handshake state machine when it enters a state. It
 * carries the result of handling the previous message, if there was one. It reports zero length,
 * the EntryState type and IsEmpty true, and dispatches to the handler like real messages.
 */
using Rebex.IO;

namespace Rebex.Net.Security.Tls.Handshake {
    /// <summary>
    /// Pseudomessage internal for handshake state machine.
    /// </summary>
    internal class HandshakeEntryState : HandshakeMessage {

        #region Private Fields

        private const string EntryStateName = "EntryNewStatePseudoMessage";

        private Optional<HandshakeTransitionResult> lastHandshakeTransitionResult;

        #endregion

        public HandshakeEntryState(Optional<HandshakeTransitionResult> lastHandshakeTransitionResult) {
            LastHandshakeTransitionResult = lastHandshakeTransitionResult;
        }

        private HandshakeEntryState() : this(Optional<HandshakeTransitionResult>.None) {

        }

        /// <summary>
        /// Transition result of previous message handling.
        /// If <see cref="Option{T}.IsSome"/> == false, it was initial state.
        /// </summary>
        public Optional<HandshakeTransitionResult> LastHandshakeTransitionResult { get => lastHandshakeTransitionResult; private set => lastHandshakeTransitionResult = value; }

        /// <inheritdoc />
        public override bool IsEmpty {
            get {
                AssertNotDisposed();
                return true;
            }
        }

        /// <summary>
        /// The shared instance, built with no previous result, stands for the initial state.
        /// Because this single static object is shared by every caller, disposing it would make
        /// every later property or GetName call on it throw.
        /// </summary>
        public static HandshakeEntryState Empty { get ; } = new HandshakeEntryState();

        /// <inheritdoc />
        public override string GetName() {
            AssertNotDisposed();
            return EntryStateName;
        }

        /// <inheritdoc />
        protected override int GetContentLength() => 0;

        /// <inheritdoc />
        protected override HandshakeMessageType GetMessageType() => HandshakeMessageType.EntryState;

        /// <inheritdoc />
        protected override Outcome<HandshakeTransitionResult> Dispatch(ITlsHandshakeMessageHandler handshakeHandler) => handshakeHandler.Process(this);
    }
}
