/*
 * Common base for handshake messages. It holds an optional header and the raw bytes, builds a
 * header on demand from the subclass's GetMessageType and GetTlsLength, and routes state
 * transitions through DoTriggerTransition. Setting RawData also fills the header's RawData with
 * the first four bytes. Dispose runs the subclass cleanup before the flag is set; after that,
 * members that check the flag throw.
 */
using System;
using Rebex.Net.Misc;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.HandshakeProtocol.Messages
{
    internal abstract class HandshakeMessageBase : IDisposable
    {
        private bool _disposed;

        private HandshakeMessageHeader _header;
        private ArrayView<byte> _rawData;

        protected HandshakeMessageBase(HandshakeMessageHeader header)
        {
            this._header = header;
            this._disposed = false;
        }

        protected HandshakeMessageBase() : this((HandshakeMessageHeader)null)
        {
        }

        public HandshakeMessageHeader Header
        {
            get
            {
                ThrowIfDisposed();
                // The header is created on first access and then kept, so its length is whatever
                // GetTlsLength returned at that moment.
                return this._header ?? (this._header = CreateHeader());
            }
        }

        public virtual ArrayView<byte> RawData
        {
            get
            {
                ThrowIfDisposed();
                return this._rawData;
            }
            set
            {
                ThrowIfDisposed();
                this._rawData = value;

                // This goes through the Header getter, so it may create the header as a side
                // effect.
                setHeaderRawData();
            }
        }

        public virtual ArrayView<byte> TranscriptRawData
        {
            get
            {
                ThrowIfDisposed();
                // Subclasses may override this; ClientHelloMessage substitutes its synthetic
                // transcript.
                return RawData;
            }
        }

        public virtual bool IsPseudoMessage
        {
            get
            {
                ThrowIfDisposed();
                return false;
            }
        }

        public abstract string GetMessageName();

        public void Dispose()
        {
            Dispose(true);
            // The flag is set after Dispose(true), so subclass cleanup can still pass its own
            // disposal checks.
            this._disposed = true;
        }

        public virtual Tls13Result<HandshakeTransitionResult> TriggerTransition(IHandshakeConnectionState connectionState)
        {
            ThrowIfDisposed();
            if (connectionState == null)
            {
                throw new ArgumentNullException(nameof(connectionState));
            }

            // Subclasses supply DoTriggerTransition, which in the message types here calls the
            // state's HandleMessage overload for their own type.
            return DoTriggerTransition(connectionState);
        }

        protected abstract int GetTlsLength();
        protected abstract HandshakeMessageType GetMessageType();

        protected abstract Tls13Result<HandshakeTransitionResult> DoTriggerTransition(
            IHandshakeConnectionState connectionState);

        public virtual Optional<ProtocolVersion> ShouldDowngradeToOldTlsVersion()
        {
            return Optional<ProtocolVersion>.None;
        }

        public override string ToString()
        {
            ThrowIfDisposed();
            return GetMessageName();
        }

        protected virtual HandshakeMessageHeader CreateHeader()
        {
            ThrowIfDisposed();
            // The length is cast to UInt24, the width of the handshake length field.
            return new HandshakeMessageHeader(GetMessageType(), (UInt24)GetTlsLength());
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        protected virtual void ThrowIfDisposed()
        {
            if (this._disposed)
            {
                Tls13Tools.ThrowDisposedException(GetType());
            }
        }

        private void setHeaderRawData()
        {
            // Empty raw data gives empty header bytes; otherwise the header gets the first four
            // bytes, the type byte and the 24-bit length.
            Header.RawData = this._rawData.IsEmpty ? ArrayView<byte>.Empty : this._rawData.Slice(0, 4);
        }
    }
}
