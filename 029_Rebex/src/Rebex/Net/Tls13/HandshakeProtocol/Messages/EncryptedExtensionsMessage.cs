/*
 * Models the TLS 1.3 EncryptedExtensions message, whose body is only an extension vector. Every
 * extension query and change is forwarded to an IHandshakeExtensionsOwner after checking that the
 * message is not disposed. The body length is the extension vector plus its two-byte length
 * prefix, and the base class uses it to build a header when none was given. Disposal releases the
 * extensions owner at most once.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils.Functional;
using ExtensionType = global::ollck.ExtensionType;

namespace Rebex.Net.Tls13.HandshakeProtocol.Messages
{
    internal class EncryptedExtensionsMessage : HandshakeMessageBase, IHandshakeExtensionsOwner
    {
        public const string NAME = "EncryptedExtensions";

        /// <summary>
        /// Set to null once disposal has released it.
        /// </summary>
        private IHandshakeExtensionsOwner _handshakeExtensionsOwner;

        /// <summary>
        /// A null header is allowed and is then built lazily by the base class. A non-null header
        /// must be of type EncryptedExtensions, and the extensions owner is required.
        /// </summary>
        public EncryptedExtensionsMessage(
            HandshakeMessageHeader header,
            IHandshakeExtensionsOwner extensions) : base(header)
        {
            if (extensions == null)
            {
                throw new ArgumentNullException(nameof(extensions));
            }

            if (header != null && header.MessageType != HandshakeMessageType.EncryptedExtensions)
            {
                throw new ArgumentException(nameof(header));
            }

            this._handshakeExtensionsOwner = extensions;
        }

        /// <summary>
        /// Header-less overload, so the header is derived from GetTlsLength on first use.
        /// </summary>
        public EncryptedExtensionsMessage(
            IHandshakeExtensionsOwner extensions) : this(null, extensions)
        {
        }

        public IEnumerable<Extension> Extensions
        {
            get
            {
                ThrowIfDisposed();
                return this._handshakeExtensionsOwner.Extensions;
            }
        }

        public Optional<Extension> LastExtension
        {
            get
            {
                ThrowIfDisposed();
                return this._handshakeExtensionsOwner.LastExtension;
            }
        }

        public int ExtensionsCount
        {
            get
            {
                ThrowIfDisposed();
                return this._handshakeExtensionsOwner.ExtensionsCount;
            }
        }

        public Optional<Extension> GetExtension(ExtensionType extensionType)
        {
            ThrowIfDisposed();
            return this._handshakeExtensionsOwner.GetExtension(extensionType);
        }

        public int GetExtensionsTlsVectorLength()
        {
            ThrowIfDisposed();
            return this._handshakeExtensionsOwner.GetExtensionsTlsVectorLength();
        }

        public bool HasExtension(ExtensionType extensionType)
        {
            ThrowIfDisposed();
            return this._handshakeExtensionsOwner.HasExtension(extensionType);
        }

        public void ReplaceExtension(Extension extension)
        {
            ThrowIfDisposed();
            this._handshakeExtensionsOwner.ReplaceExtension(extension);
        }

        public void NotifyExtensionChanged()
        {
            ThrowIfDisposed();
            this._handshakeExtensionsOwner.NotifyExtensionChanged();
        }

        public override string GetMessageName()
        {
            ThrowIfDisposed();
            return NAME;
        }

        public override string ToString()
        {
            ThrowIfDisposed();
            return LoggingTools.WriteVerbose(this, new ObjectFormatter()).ToString();
        }

        protected override Tls13Result<HandshakeTransitionResult> DoTriggerTransition(
            IHandshakeConnectionState connectionState)
        {
            // Double dispatch to the connection state's HandleMessage overload for
            // EncryptedExtensionsMessage.
            return connectionState.HandleMessage(this);
        }

        /// <summary>
        /// Fetch length of encrypted extensions message at resulting hash calculation.
        ///
        /// struct {
        ///     Extension extensions<0..2^16-1>;
        ///  } EncryptedExtensions;
        /// </summary>
        protected override int GetTlsLength()
        {
            // The 2 is the vector's length prefix. An extension vector of 0 bytes gives 2, and one
            // of 30 bytes gives 32.
            return 2 + GetExtensionsTlsVectorLength();
        }

        protected override HandshakeMessageType GetMessageType()
        {
            return HandshakeMessageType.EncryptedExtensions;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeHandshakeExtensionsOwner();
            }

            base.Dispose(disposing);
        }

        private void DisposeHandshakeExtensionsOwner()
        {
            IHandshakeExtensionsOwner owner = this._handshakeExtensionsOwner;
            // Only the call whose CompareExchange replaces the stored owner with null disposes it,
            // so concurrent disposal releases the owner once.
            if (owner != null &&
                Interlocked.CompareExchange(ref this._handshakeExtensionsOwner, null, owner) != null)
            {
                owner.Dispose();
            }
        }
    }
}
