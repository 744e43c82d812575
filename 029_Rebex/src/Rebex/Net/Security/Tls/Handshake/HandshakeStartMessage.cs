/*
 * A pseudo-message that starts the handshake. It carries the handshake settings, the cipher suite
 * list taken from them at construction, and a collection of key shares that the handler can add,
 * look up, test and clear by named group. It has no wire content, reports zero length and IsEmpty
 * true, and dispatches like real messages.
 */
using System;
using System.Collections.Generic;
using NamedGroup = global::xaaom.NamedGroup;

namespace Rebex.Net.Security.Tls.Handshake {

    /// <summary>
    /// Pseudomessage that starts the handshake with the given settings.
    /// </summary>
    internal class HandshakeStartMessage : HandshakeMessage {

        [DataMember]
        private Blob<ushort> cipherSuites;

        private readonly HandshakeSettings settings;

        private KeyShareCollection keyShares;

        public HandshakeStartMessage(HandshakeSettings handshakeSettings) {
            if (handshakeSettings == null) {
                throw new ArgumentNullException(nameof(handshakeSettings));
            }

            settings = handshakeSettings;
            // The cipher suite value is read once here, so assigning a different value to
            // Settings.CipherSuites afterwards does not change this message's CipherSuites.
            cipherSuites = Settings.CipherSuites;
            // Starts empty; key shares are added afterwards through AddKeyShare.
            keyShares = new KeyShareCollection();
        }

        public HandshakeSettings Settings {
            get {
                AssertNotDisposed();
                return settings;
            }
        }

        public Blob<ushort> CipherSuites {
            get {
                AssertNotDisposed();
                return cipherSuites;
            }
        }

        /// <inheritdoc />
        public override bool IsEmpty {
            get {
                AssertNotDisposed();
                return true;
            }
        }

        public IEnumerable<KeyShare> KeyShares {
            get {
                AssertNotDisposed();
                return keyShares.Items;
            }
        }

        public void AddKeyShare(KeyShare keyShare) {
            AssertNotDisposed();
            keyShares.Add(keyShare);
        }

        public KeyShare GetKeyShare(NamedGroup group) {
            AssertNotDisposed();
            return keyShares.Get(group);
        }

        public bool ContainsKeyShare(NamedGroup group) {
            AssertNotDisposed();
            return keyShares.Contains(group);
        }

        public void ClearKeyShares() {
            AssertNotDisposed();
            keyShares.Clear();
        }

        /// <inheritdoc />
        public override string GetName() {
            AssertNotDisposed();
            return "HandshakeStartPseudoMessage";
        }

        /// <inheritdoc />
        protected override Outcome<HandshakeTransitionResult> Dispatch(ITlsHandshakeMessageHandler handshakeHandler) => handshakeHandler.Process(this);

        /// <inheritdoc />
        protected override int GetContentLength() => 0;

        /// <inheritdoc />
        protected override HandshakeMessageType GetMessageType() => HandshakeMessageType.HandshakeStart;

        /// <inheritdoc />
        protected override void Dispose(bool disposing) {
            // Only an explicit dispose clears the key shares. ClearKeyShares runs before the
            // public Dispose marks the message disposed, so its not-disposed check still passes.
            if (disposing) {
                ClearKeyShares();
            }
        }
    }
}
