/*
 * Models a TLS 1.3 ClientHello. It holds the fixed fields, forwards every extension query and
 * change to an IHandshakeExtensionsOwner, and sizes itself through GetTlsLength so the base class
 * can build a header on demand. Besides the plain RawData it can expose two other byte views. One
 * is a synthetic transcript made by WithSynteticTranscriptHash, which then replaces
 * TranscriptRawData. The other is a truncated form that leaves out the pre-shared key binders. A
 * message built with a truncated pre-shared key extension gets its truncated bytes through the
 * TruncatedRawData setter, and WithFullPskExtension later swaps in the complete extension and
 * leaves the truncated state. ApplyPadding grows the message to a minimum size, and disposal
 * releases the extensions owner once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Rebex.IO;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Cryptography;
using Rebex.Utils;
using Rebex.Utils.Functional;
using ExtensionType = global::ollck.ExtensionType;

namespace Rebex.Net.Tls13.HandshakeProtocol.Messages
{
    internal class ClientHelloMessage : HandshakeMessageBase, IHandshakeExtensionsOwner
    {
        public const string NAME = "ClientHello";

        private const string NOT_TRUNCATED_MESSAGE_ERROR = "ClientHello is not truncated message.";
        private const string SYNTETIC_TRUNCATE_MISMATCH_MESSAGE_ERROR = "Syntetic ClientHello does not have truncated (-PresharedKey.Binders) version.";

        /// <summary>
        /// Size of the handshake header in front of the body: one type byte and a 24-bit length.
        /// ApplyPadding adds it to GetTlsLength to get the full message size.
        /// </summary>
        private const int HeaderSize = 4;
        /// <summary>
        /// Type byte that WithSynteticTranscriptHash writes at the front of the synthetic
        /// transcript, in place of the ClientHello type.
        /// </summary>
        private const byte MESSAGE_HASH_TYPE = 254;

        /// <summary>
        ///     This field will not be used after migration to TLS 1.3.
        ///     TLS 1.3 compliant endpoints MUST NOT negotiate the use of compression and this field MUST
        ///     be set to a single-byte 0.
        /// </summary>
        public static readonly byte[] LEGACY_COMPRESSION_METHOD = new byte[] { 0 };

        [ReadOnlyField]
        private ArrayView<byte> _legacyCompressionMethods;

        [ReadOnlyField]
        private ArrayView<byte> _legacySessionId;

        [ReadOnlyField]
        private ProtocolVersion _legacyVersion;

        [ReadOnlyField]
        private ArrayView<byte> _random;

        [ReadOnlyField]
        private ArrayView<ushort> _cipherSuite;

        /// <summary>
        /// Empty until WithSynteticTranscriptHash fills it. A non-empty value makes
        /// IsSynteticClientHello true and takes precedence over RawData in TranscriptRawData.
        /// </summary>
        private ArrayView<byte> _synteticTranscriptRawData;

        /// <summary>
        /// Can only be assigned while IsTruncated is true, and the getter returns it only in that
        /// state.
        /// </summary>
        private ArrayView<byte> _truncatedRawData;
        /// <summary>
        /// Some marks the message as truncated. WithFullPskExtension resets it to None.
        /// </summary>
        private Optional<PresharedKeyExtension> _truncatedPresharedKeyExtension;

        /// <summary>
        /// Receives every extension call made through this message. DisposeHandshakeExtensionsOwner
        /// sets it to null once.
        /// </summary>
        private IHandshakeExtensionsOwner _handshakeExtensionsOwner;

        /// <summary>
        /// Builds a message that is not truncated, since the pre-shared key argument passed on is
        /// None.
        /// </summary>
        public ClientHelloMessage(
            HandshakeMessageHeader header,
            ProtocolVersion legacyVersion,
            ArrayView<byte> random,
            ArrayView<byte> legacySessionId,
            ArrayView<ushort> cipherSuite,
            ArrayView<byte> legacyCompressionMethods,
            IHandshakeExtensionsOwner extensions)
            : this(
                header, legacyVersion, random, legacySessionId, cipherSuite, legacyCompressionMethods, extensions,
                Optional<PresharedKeyExtension>.None)
        {
        }

        /// <summary>
        /// A null header is allowed; the base class then builds one lazily from GetMessageType and
        /// GetTlsLength. A non-null header must be of type ClientHello. Random and cipherSuite must
        /// be non-empty, while the session id and compression methods may be empty.
        /// </summary>
        public ClientHelloMessage(
            HandshakeMessageHeader header,
            ProtocolVersion legacyVersion,
            ArrayView<byte> random,
            ArrayView<byte> legacySessionId,
            ArrayView<ushort> cipherSuite,
            ArrayView<byte> legacyCompressionMethods,
            IHandshakeExtensionsOwner extensions,
            Optional<PresharedKeyExtension> truncatedPresharedKeyExtension)
            : base(header)
        {
            if (extensions == null)
            {
                throw new ArgumentNullException(nameof(extensions));
            }

            if (header != null && header.MessageType != HandshakeMessageType.ClientHello)
            {
                throw new ArgumentException(nameof(header));
            }

            if (random.IsEmpty)
            {
                throw new ArgumentException(nameof(random));
            }

            if (cipherSuite.IsEmpty)
            {
                throw new ArgumentException(nameof(cipherSuite));
            }

            this._random = random;
            this._legacyVersion = legacyVersion;
            this._legacySessionId = legacySessionId;
            this._cipherSuite = cipherSuite;
            this._legacyCompressionMethods = legacyCompressionMethods;
            this._truncatedPresharedKeyExtension = truncatedPresharedKeyExtension;

            // Both derived views start empty. A truncated message gets its bytes only through the
            // TruncatedRawData setter, and the synthetic view only through
            // WithSynteticTranscriptHash.
            this._synteticTranscriptRawData = ArrayView<byte>.Empty;
            this._truncatedRawData = ArrayView<byte>.Empty;

            this._handshakeExtensionsOwner = extensions;
        }

        /// <summary>
        /// Header-less overload. It passes a null header, so the length and header are derived from
        /// the fields.
        /// </summary>
        public ClientHelloMessage(
            ProtocolVersion legacyVersion,
            ArrayView<byte> random,
            ArrayView<byte> legacySessionId,
            ArrayView<ushort> cipherSuite,
            ArrayView<byte> legacyCompressionMethods,
            IHandshakeExtensionsOwner extensions)
            : this(null, legacyVersion, random, legacySessionId, cipherSuite, legacyCompressionMethods, extensions)
        {
        }

        public ClientHelloMessage(
            ProtocolVersion legacyVersion,
            ArrayView<byte> random,
            ArrayView<byte> legacySessionId,
            ArrayView<ushort> cipherSuite,
            ArrayView<byte> legacyCompressionMethods,
            IHandshakeExtensionsOwner extensions,
            Optional<PresharedKeyExtension> truncatedPresharedKeyExtension)
            : this(null, legacyVersion, random, legacySessionId, cipherSuite, legacyCompressionMethods, extensions, truncatedPresharedKeyExtension)
        {
        }

        public ProtocolVersion LegacyVersion
        {
            get
            {
                ThrowIfDisposed();
                return this._legacyVersion;
            }
        }

        public ArrayView<byte> Random
        {
            get
            {
                ThrowIfDisposed();
                return this._random;
            }
        }

        public ArrayView<byte> LegacySessionId
        {
            get
            {
                ThrowIfDisposed();
                return this._legacySessionId;
            }
        }

        public ArrayView<ushort> CipherSuite
        {
            get
            {
                ThrowIfDisposed();
                return this._cipherSuite;
            }
        }

        /// <summary>
        ///     List of client’s supported compression methods.
        ///     Only single byte must be present. Its value should be 0 for all TLS 1.3 connections.
        /// </summary>
        public ArrayView<byte> LegacyCompressionMethods
        {
            get
            {
                ThrowIfDisposed();
                return this._legacyCompressionMethods;
            }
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

        /// <summary>
        /// True once WithSynteticTranscriptHash has stored a synthetic transcript.
        /// </summary>
        public bool IsSynteticClientHello
        {
            get { return this._synteticTranscriptRawData.IsEmpty == false; }
        }

        /// <summary>
        /// When a synthetic transcript is present it replaces the raw bytes, so anything hashing
        /// the transcript sees the wrapped hash instead of the original ClientHello.
        /// </summary>
        public override ArrayView<byte> TranscriptRawData
        {
            get
            {
                ThrowIfDisposed();
                return this._synteticTranscriptRawData.IsEmpty == false ? this._synteticTranscriptRawData : base.TranscriptRawData;
            }
        }

        /// <summary>
        /// Cases are checked in order. A synthetic message has no truncated form and throws. A
        /// truncated message returns the stored bytes. A complete message ending in a pre-shared
        /// key extension returns its transcript minus the binders length. Any other message throws.
        /// </summary>
        public ArrayView<byte> TruncatedRawData
        {
            get
            {
                ThrowIfDisposed();

                if (IsSynteticClientHello)
                {
                    throw new InvalidOperationException(SYNTETIC_TRUNCATE_MISMATCH_MESSAGE_ERROR);
                }

                if (IsTruncated)
                {
                    return this._truncatedRawData;
                }

                if (HasCompletePresharedKeyExtension)
                {
                    // If no previous condition was used.

                    int bindersLength = LastExtension.UnsafeGetValue().AsTypedExtension<PresharedKeyExtension>()
                                                     .GetBindersLength();
                    // The binders sit at the very end because the pre-shared key extension is
                    // last. If GetBindersLength gives 35 for a 512-byte transcript, the first 477
                    // bytes are returned.
                    return TranscriptRawData.Slice(0, TranscriptRawData.Count - bindersLength);
                }

                throw new InvalidOperationException(SYNTETIC_TRUNCATE_MISMATCH_MESSAGE_ERROR);
            }
            set
            {
                ThrowIfDisposed();

                // Stored bytes are only used while the message is truncated; otherwise the getter
                // derives them from the binders.
                if (IsTruncated == false)
                {
                    throw new InvalidOperationException(NOT_TRUNCATED_MESSAGE_ERROR);
                }

                this._truncatedRawData = value;
            }
        }

        public bool IsTruncated
        {
            get
            {
                ThrowIfDisposed();
                return this._truncatedPresharedKeyExtension.IsSome;
            }
        }

        public Optional<PresharedKeyExtension> TruncatedPresharedKeyExtension
        {
            get
            {
                ThrowIfDisposed();
                return this._truncatedPresharedKeyExtension;
            }
        }

        /// <summary>
        /// True when the message is not truncated and its last extension is the pre-shared key one.
        /// This is the case in which TruncatedRawData can cut the binders off the end.
        /// </summary>
        public bool HasCompletePresharedKeyExtension
        {
            get
            {
                ThrowIfDisposed();
                return IsTruncated == false &&
                       this._handshakeExtensionsOwner.LastExtension.UnsafeGetValue().ExtensionType ==
                       ExtensionType.PreSharedKey;
            }
        }

        /// <summary>
        /// Replaces the transcript view with a handshake-shaped record: the type byte, a 24-bit
        /// length equal to the hash size, then the hash of RawData. For a 32-byte hash this is 254,
        /// 0x000020 and the 32 hash bytes, 36 bytes in all. RawData is what gets hashed, so it must
        /// already hold the serialized message. The message is changed in place and returned.
        /// </summary>
        public virtual ClientHelloMessage WithSynteticTranscriptHash(
            HashingAlgorithm hashingAlgorithm)
        {
            if (hashingAlgorithm == null)
            {
                throw new ArgumentNullException(nameof(hashingAlgorithm));
            }

            using (PacketStream packetStream = PacketStreamPool.Default.Rent())
            {
                packetStream.Write(MESSAGE_HASH_TYPE);

                int length = HashingAlgorithm.GetHashByteSize(hashingAlgorithm.Algorithm).Value;

                packetStream.WriteUint24((Misc.UInt24)length);

                byte[] hash = hashingAlgorithm.ComputeHash(this.RawData.AsArray());

                packetStream.WriteArrayView(hash);

                this._synteticTranscriptRawData = packetStream.GetBufferFromStartToPosition();
            }

            return this;
        }

        /// <summary>
        /// Completes a truncated message. The given extension, which must itself not be truncated,
        /// replaces the one held by the extensions owner, and the truncated state is cleared.
        /// Afterwards IsTruncated is false and TruncatedRawData is derived from the binders instead
        /// of the stored bytes.
        /// </summary>
        public virtual ClientHelloMessage WithFullPskExtension(
            PresharedKeyExtension fullPresharedKeyExtension)
        {
            ThrowIfDisposed();

            if (IsTruncated == false)
            {
                throw new InvalidOperationException(NOT_TRUNCATED_MESSAGE_ERROR);
            }

            if (fullPresharedKeyExtension.IsTruncated)
            {
                throw new ArgumentException(nameof(fullPresharedKeyExtension));
            }

            this._handshakeExtensionsOwner.ReplaceExtension(fullPresharedKeyExtension);
            this._truncatedPresharedKeyExtension = Optional<PresharedKeyExtension>.None;

            return this;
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

        /// <summary>
        /// Picks from this ClientHello the older protocol version to fall back to, if any. None
        /// means no older version is indicated.
        /// </summary>
        public override Optional<ProtocolVersion> ShouldDowngradeToOldTlsVersion()
        {
            // https://tools.ietf.org/html/rfc8446#page-28 paragraph that starts with "TLS 1.3 ClientHellos are..."
            Optional<Extension> supportedVersionsExtension = GetExtension(ExtensionType.SupportedVersions);

            // Without supported_versions the legacy version decides, with Tls13 mapped to Tls12.
            if (supportedVersionsExtension.IsNone)
            {
                return this._legacyVersion == ProtocolVersion.Tls13 ? ProtocolVersion.Tls12 : this._legacyVersion;
            }

            SupportedVersionsExtension typedSupportedVersionsExtension =
                supportedVersionsExtension.UnsafeGetValue()
                                          .AsTypedExtension<SupportedVersionsExtension>();

            // An empty version list gives None, the same result as a list that contains Tls13.
            if (typedSupportedVersionsExtension.HasVersions == false)
            {
                return Optional<ProtocolVersion>.None;
            }

            bool isTls13ByCompleteList =
                typedSupportedVersionsExtension.Versions.Any(version => version == ProtocolVersion.Tls13);

            // A list without Tls13 yields its first entry. For a list of Tls12 then Tls11 the
            // result is Tls12.
            if (isTls13ByCompleteList == false)
            {
                return typedSupportedVersionsExtension.Versions[0];
            }

            return Optional<ProtocolVersion>.None;
        }

        /// <summary>
        ///     Modify the client hello in such a way to increase its padded size to the
        ///     required value.
        /// </summary>
        public ClientHelloMessage ApplyPadding(int clientHelloMinSizeInBytes)
        {
            /*
             *  We pad only if
             *  - expected client hello size is bigger than the header size
             *  - expected client hello size is bigger than message tls length + 4 bytes for the header.
             */
            if (clientHelloMinSizeInBytes <= HeaderSize)
            {
                // The minimum is too small to hold even a header, so the message is returned
                // unchanged. Callers must keep the returned object, because it is a new instance
                // when padding has to be inserted.
                return this;
            }

            // Example: a required minimum of 512 and a body of 400 bytes give a current size of
            // 404 and a delta of 108.
            int currentClientHelloSize = HeaderSize + GetTlsLength();

            if (currentClientHelloSize >= clientHelloMinSizeInBytes)
            {
                return this;
            }

            int delta = clientHelloMinSizeInBytes - currentClientHelloSize;

            Optional<Extension> padding = GetExtension(ExtensionType.Padding);

            // With an existing 20-byte padding extension and a delta of 108, the replacement holds
            // 128 bytes. This message is changed in place and returned as itself.
            if (padding.IsSome)
            {
                // An existing padding extension is replaced by one grown by delta; a new instance
                // has no cached length, and ReplaceExtension resets the vector length.
                PaddingExtension existingPadding =
                    padding.UnsafeGetValue().AsTypedExtension<PaddingExtension>();
                ReplaceExtension(new PaddingExtension(
                    (ushort)(existingPadding.PaddingRawSizeInBytes + delta),
                    HandshakeMessageType.ClientHello));
                return this;
            }

            // A new message is built here instead of modifying this one. It carries no header, so
            // its length is computed anew, and no RawData.
            HandshakeExtensionsOwner extensions = HandshakeExtensionsOwner.Create();

            var paddingExtension = new PaddingExtension((ushort)delta, HandshakeMessageType.ClientHello);

            // The pre-shared key extension has to stay last. When it is last, the padding is
            // inserted just before it; otherwise the padding goes at the end.
            bool pskCheckEnabled = LastExtension.IsSome &&
                                   LastExtension.UnsafeGetValue().ExtensionType == ExtensionType.PreSharedKey;
            bool paddingAdded = false;

            foreach (Extension extension in Extensions)
            {
                if (pskCheckEnabled && extension.ExtensionType == ExtensionType.PreSharedKey)
                {
                    extensions.AddExtension(paddingExtension);
                    paddingAdded = true;
                }

                extensions.AddExtension(extension);
            }

            // Reached when the loop met no pre-shared key extension, so the padding becomes the
            // last extension.
            if (paddingAdded == false)
            {
                extensions.AddExtension(paddingExtension);
            }

            // The truncated pre-shared key state is carried over to the padded copy.
            return new ClientHelloMessage(LegacyVersion, Random, LegacySessionId, CipherSuite,
                LegacyCompressionMethods, extensions, _truncatedPresharedKeyExtension);
        }

        protected override Tls13Result<HandshakeTransitionResult> DoTriggerTransition(
            IHandshakeConnectionState connectionState)
        {
            // Double dispatch: the connection state picks its HandleMessage overload for
            // ClientHelloMessage.
            return connectionState.HandleMessage(this);
        }

        //     The structure of the record (without record header)
        //
        //    struct {
        //        ProtocolVersion legacy_version = 0x0303;    /* TLS v1.2
        //        Random random;
        //        opaque legacy_session_id<0..32>;
        //        CipherSuite cipher_suites<2..2^16-2>;
        //        opaque legacy_compression_methods<1..2^8-1>;
        //        Extension extensions<8..2^16-1>;
        //    } ClientHello;
        protected override int GetTlsLength()
        {
            // Each vector carries a length prefix of 1 or 2 bytes. Example: a 32-byte session id,
            // three cipher suites, one compression method and a 100-byte extension vector give
            // 2+32+33+8+2+102 = 179 bytes.
            return 2 + // Legacy version is always TLS 1.2
                   32 + // Random is always 32 bytes
                   1 + LegacySessionId.Count +
                   2 + CipherSuite.Count * 2 +
                   1 + LegacyCompressionMethods.Count +
                   2 + GetExtensionsTlsVectorLength();
        }

        protected override HandshakeMessageType GetMessageType()
        {
            return HandshakeMessageType.ClientHello;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases the extensions owner only on explicit disposal, before the base class
                // runs its own cleanup.
                DisposeHandshakeExtensionsOwner();
            }

            base.Dispose(disposing);
        }

        private void DisposeHandshakeExtensionsOwner()
        {
            IHandshakeExtensionsOwner owner = this._handshakeExtensionsOwner;
            // CompareExchange sets the field to null only if it still holds the owner read above.
            // A non-null result means this call made the swap, so the owner is disposed at most
            // once, even when disposal calls race.
            if (owner != null &&
                Interlocked.CompareExchange(ref this._handshakeExtensionsOwner, null, owner) != null)
            {
                owner.Dispose();
            }
        }
    }
}
