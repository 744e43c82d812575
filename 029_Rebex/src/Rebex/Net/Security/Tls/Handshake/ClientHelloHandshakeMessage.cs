using Rebex.Net.Security.Tls.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using ProtocolVersion = global::Rebex.Net.Tls13.ProtocolVersion;

namespace Rebex.Net.Security.Tls.Handshake {

    /// <summary>
    /// Represents handshake ClientHello message.
    /// </summary>
    internal class ClientHelloHandshakeMessage : HandshakeMessage, IExtensionList {

        #region Public Constants

        /// <summary>
        /// Message name.
        /// </summary>
        public const string Name = "ClientHello";

        /// <summary>
        /// One zero byte, the single "null" compression entry of the legacy list.
        /// </summary>
        public static readonly byte[] emptyLegacyCompressionMethods = new byte[1];

        #endregion

        #region Private Constants

        private const string NotTruncatedMessage = "ClientHello is not truncated message.";

        private const string NoTruncatedVersionMessage = "Syntetic ClientHello does not have truncated (-PresharedKey.Binders) version.";

        #endregion

        #region Private Fields

        [DataMember]
        private Blob<byte> legacyCompressionMethods;

        [DataMember]
        private Blob<byte> legacySessionId;

        [DataMember]
        private ProtocolVersion legacyVersion;

        [DataMember]
        private Blob<byte> random;

        [DataMember]
        private Blob<ushort> cipherSuite;

        /// <summary>
        /// Null until ToMessageHash runs. Once it is set, RawSerializedContent returns it instead
        /// of the wire bytes.
        /// </summary>
        private Blob<byte> messageHashContent;

        /// <summary>
        /// Set from outside, and only while IsTruncated holds.
        /// </summary>
        private Blob<byte> truncatedContent;

        /// <summary>
        /// Required for PSK hash coumputing, because hash is computed instead of PSK binders.
        /// </summary>
        private Optional<PreSharedKeyClientExtension> truncatedPresharedKeyExtension;

        private IExtensionList extensions;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates ClientHello handshake message with given values.
        /// </summary>
        /// <param name="header">original message.</param>
        /// <param name="legacyVersion">Legacy version static value.</param>
        /// <param name="random">Random 32 bytes.</param>
        /// <param name="legacySessionId">Legacy session identifier.</param>
        /// <param name="cipherSuite">List of cipher suites.</param>
        /// <param name="legacyCompressionMethods">Legacy compression methods list.</param>
        /// <param name="extensions">List of extensions.</param>
        public ClientHelloHandshakeMessage(
            MessageHeader header,
            ProtocolVersion legacyVersion,
            Blob<byte> random,
            Blob<byte> legacySessionId,
            Blob<ushort> cipherSuite,
            Blob<byte> legacyCompressionMethods,
            IExtensionList extensions)
            : this(header, legacyVersion, random, legacySessionId, cipherSuite, legacyCompressionMethods, extensions, Optional<PreSharedKeyClientExtension>.None) {

        }

        /// <summary>
        /// Creates ClientHello handshake message with given values.
        /// </summary>
        /// <param name="header">original message.</param>
        /// <param name="legacyVersion">Legacy version static value.</param>
        /// <param name="random">Random 32 bytes.</param>
        /// <param name="legacySessionId">Legacy session identifier.</param>
        /// <param name="cipherSuite">List of cipher suites.</param>
        /// <param name="legacyCompressionMethods">Legacy compression methods list.</param>
        /// <param name="extensions">List of extensions.</param>
        /// <param name="truncatedPresharedKeyExtension">Synthetic PreSharedKey extension to caluclate PSK truncated hash for PSK binders.</param>
        public ClientHelloHandshakeMessage(
            MessageHeader header,
            ProtocolVersion legacyVersion,
            Blob<byte> random,
            Blob<byte> legacySessionId,
            Blob<ushort> cipherSuite,
            Blob<byte> legacyCompressionMethods,
            IExtensionList extensions,
            Optional<PreSharedKeyClientExtension> truncatedPresharedKeyExtension)
            : base(header) {
            // Extensions are required because the length and all extension access go through them.
            if (extensions == null) {
                throw new ArgumentNullException(nameof(extensions));
            }
            if (header != null && header.MessageType != HandshakeMessageType.ClientHello) {
                throw new ArgumentException("Invalid message type in header.");
            }

            if (random.IsNull) {
                throw new ArgumentException($"Argument {nameof(random)} could not be null.");
            }

            if (cipherSuite.IsNull) {
                throw new ArgumentException($"Argument {nameof(cipherSuite)} could not be null.");
            }

            this.random = random;
            this.legacyVersion = legacyVersion;
            this.legacySessionId = legacySessionId;
            this.cipherSuite = cipherSuite;
            this.legacyCompressionMethods = legacyCompressionMethods;
            this.truncatedPresharedKeyExtension = truncatedPresharedKeyExtension;

            // Both start null: a new message is neither in message_hash form nor given truncated
            // bytes.
            messageHashContent = Blob<byte>.Null;
            truncatedContent = Blob<byte>.Null;
            this.extensions = extensions;
        }

        public ClientHelloHandshakeMessage(
            ProtocolVersion legacyVersion,
            Blob<byte> random,
            Blob<byte> legacySessionId,
            Blob<ushort> cipherSuite,
            Blob<byte> legacyCompressionMethods,
            IExtensionList extensions)
            : this((MessageHeader)null, legacyVersion, random, legacySessionId, cipherSuite, legacyCompressionMethods, extensions, Optional<PreSharedKeyClientExtension>.None) {

        }

        /// <summary>
        /// Creates ClientHello handshake message with given values.
        /// </summary>
        /// <param name="legacyVersion">Legacy version static value.</param>
        /// <param name="random">Random 32 bytes.</param>
        /// <param name="legacySessionId">Legacy session identifier.</param>
        /// <param name="cipherSuite">List of cipher suites.</param>
        /// <param name="legacyCompressionMethods">Legacy compression methods list.</param>
        /// <param name="extensions">List of extensions.</param>
        /// <param name="truncatedPresharedKeyExtension">Synthetic PreSharedKey extension to caluclate PSK truncated hash for PSK binders.</param>
        public ClientHelloHandshakeMessage(
            ProtocolVersion legacyVersion,
            Blob<byte> random,
            Blob<byte> legacySessionId,
            Blob<ushort> cipherSuite,
            Blob<byte> legacyCompressionMethods,
            IExtensionList extensions,
            Optional<PreSharedKeyClientExtension> truncatedPresharedKeyExtension)
            : this((MessageHeader)null, legacyVersion, random, legacySessionId, cipherSuite, legacyCompressionMethods, extensions, truncatedPresharedKeyExtension) {

        }
        #endregion

        #region Properties

        /// <summary>
        /// Obtain legacy version of TLS. Its value is currently 1.2 for all TLS 1.3.
        /// </summary>
        public ProtocolVersion LegacyVersion {
            get {
                AssertNotDisposed();
                return legacyVersion;
            }
        }

        /// <summary>
        /// ClientHello.random
        /// </summary>
        public Blob<byte> Random {
            get {
                AssertNotDisposed();
                return random;
            }
        }

        /// <summary>
        /// ClientHello.legacySessionId
        /// </summary>
        public Blob<byte> LegacySessionId {
            get {
                AssertNotDisposed();
                return legacySessionId;
            }
        }

        /// <summary>
        /// ClientHello.cipherSuites
        /// </summary>
        public Blob<ushort> CipherSuite {
            get {
                AssertNotDisposed();
                return cipherSuite;
            }
        }

        /// <summary>
        /// ClientHello.legacyCompressionMethods
        /// </summary>
        public Blob<byte> LegacyCompressionMethods {
            get {
                AssertNotDisposed();
                return legacyCompressionMethods;
            }
        }

        public IEnumerable<HandshakeExtension> Extensions {
            get {
                AssertNotDisposed();
                return extensions.Extensions;
            }
        }

        public Optional<HandshakeExtension> LastExtension {
            get {
                AssertNotDisposed();
                return extensions.LastExtension;
            }
        }

        public int Count {
            get {
                AssertNotDisposed();
                return extensions.Count;
            }
        }

        public Optional<HandshakeExtension> GetExtension(HandshakeExtensionType extensionType) {
            AssertNotDisposed();
            return extensions.GetExtension(extensionType);
        }

        public int GetTotalLength() {
            AssertNotDisposed();
            return extensions.GetTotalLength();
        }

        public bool Contains(HandshakeExtensionType extensionType) {
            AssertNotDisposed();
            return extensions.Contains(extensionType);
        }

        public void SetExtension(HandshakeExtension extension) {
            AssertNotDisposed();
            extensions.SetExtension(extension);
        }

        public void Invalidate() {
            AssertNotDisposed();
            extensions.Invalidate();
        }

        /// <summary>
        /// True when the message was replaced by its message_hash form.
        /// </summary>
        public bool HasMessageHash {
            get {
                return !messageHashContent.IsNull;
            }
        }

        /// <summary>
        /// Part of the <see cref="HandshakeMessage.SerializedForm"/> for purposes of message record.
        /// </summary>
        public override Blob<byte> RawSerializedContent
        {
            get
            {
                AssertNotDisposed();
                // After ToMessageHash the transcript sees the message_hash form, not the client
                // hello bytes.
                if (!messageHashContent.IsNull) {
                    return messageHashContent;
                }
                return base.RawSerializedContent;
            }
        }

        /// <summary>
        /// Serialized contents without the PSK binders.
        /// </summary>
        /// <returns>Message contents - without - last PSK binder.</returns>
        public Blob<byte> RawSerializedTruncatedContent
        {
            get
            {
                AssertNotDisposed();
                // The message_hash form has no extensions to cut, so no truncated form exists.
                if ( HasMessageHash ) {
                    throw new InvalidOperationException( NoTruncatedVersionMessage );
                }

                // A truncated message has no binders in its extensions, so it depends on bytes
                // that were set from outside.
                if ( IsTruncated ) {
                    return truncatedContent;
                }

                if ( !EndsWithPreSharedKey ) {
                    throw new InvalidOperationException( NoTruncatedVersionMessage );
                }

                // The bytes are cut at the end, so this works only while the pre-shared key
                // extension is last. With 300 bytes and 35 binder bytes, the first 265 are
                // returned.
                int bindersLength = extensions.LastExtension.GetValue().As<PreSharedKeyClientExtension>().GetBindersLength();
                Blob<byte> content = RawSerializedContent;
                return content.SubBlob( 0, RawSerializedContent.Length - bindersLength );
            }
            set
            {
                AssertNotDisposed();
                // Only a message made with a synthetic pre-shared key extension takes truncated
                // bytes.
                if ( !IsTruncated ) {
                    throw new InvalidOperationException( NotTruncatedMessage );
                }

                truncatedContent = value;
            }
        }

        public bool IsTruncated {
            get {
                AssertNotDisposed();
                return truncatedPresharedKeyExtension.IsSome;
            }
        }

        public Optional<PreSharedKeyClientExtension> TruncatedPresharedKeyExtension {
            get {
                AssertNotDisposed();
                return truncatedPresharedKeyExtension;
            }
        }

        /// <summary>
        /// True when the last extension is PreSharedKey and the message is not truncated.
        /// </summary>
        public bool EndsWithPreSharedKey {
            get {
                AssertNotDisposed();
                // A truncated message answers false even when its last extension is the pre-shared
                // key.
                if ( IsTruncated ) {
                    return false;
                }

                Optional<HandshakeExtension> lastExtension = extensions.LastExtension;
                // GetValue is called without checking for an extension.
                return lastExtension.GetValue().ExtensionType == HandshakeExtensionType.PreSharedKey;
            }
        }
        #endregion

        /// <summary>
        /// Replaces the serialized content by the message_hash form computed with <paramref name="hash"/>.
        /// </summary>
        /// <param name="hash">Transcript hash.</param>
        /// <returns>This message for further usage.</returns>
        public virtual ClientHelloHandshakeMessage ToMessageHash(HandshakeHash hash) {
            // Builds a 4-byte header of type 254 followed by the digest of the full serialized
            // form. With a 32-byte hash the result is 36 bytes.
            if ( hash == null ) {
                throw new ArgumentNullException( nameof( hash ) );
            }

            using ( BufferWriter writer = BufferWriterPool.Shared.Rent() ) {
                // message_hash handshake type
                writer.WriteByte( 254 );
                int? hashLength = HandshakeHash.GetHashLength( hash.Algorithm );
                writer.WriteUInt24( (UInt24)hashLength.Value );
                // Hashes SerializedForm, so it must be set before this is called.
                byte[] digest = hash.ComputeHash( SerializedForm.ToArray() );
                writer.WriteBlob( (Blob<byte>)digest );
                messageHashContent = writer.ToBlob();
            }

            return this;
        }

        /// <summary>
        /// Replaces the truncated PSK extension by the complete one.
        /// </summary>
        /// <param name="preSharedKey">Complete PSK extension.</param>
        /// <returns>This for further usage.</returns>
        /// <exception cref="ArgumentException">Parameter <paramref name="preSharedKey"/> is <see cref="PreSharedKeyClientExtension.IsTruncated"/>.</exception>
        public virtual ClientHelloHandshakeMessage CompletePskExtension(PreSharedKeyClientExtension preSharedKey) {
            AssertNotDisposed();
            if ( !IsTruncated ) {
                throw new InvalidOperationException( NotTruncatedMessage );
            }

            // Swaps the complete extension in and clears the synthetic one, after which
            // IsTruncated is false.
            if (preSharedKey.IsTruncated) {
                throw new ArgumentException( "Parameter preSharedKey is truncated." );
            }

            extensions.SetExtension( preSharedKey );
            truncatedPresharedKeyExtension = Optional<PreSharedKeyClientExtension>.None;
            return this;
        }

        /// <inheritdoc />
        public override string GetName() {
            AssertNotDisposed();
            return Name;
        }

        /// <inheritdoc />
        public override string ToString() {
            AssertNotDisposed();
            return Formatter.FormatWithTypeName( this, new FormatOptions() ).ToString();
        }

        /// <summary>
        /// Version is taken from <see cref="SupportedVersionsClientExtension"/> or from the legacy version.
        /// </summary>
        /// <returns>Item with version or <see cref="Option{T}.None"/>.</returns>
        public override Optional<ProtocolVersion> GetExpectedProtocolVersions() {
            Optional<HandshakeExtension> supportedVersionsExtension = GetExtension( HandshakeExtensionType.SupportedVersions );
            if ( supportedVersionsExtension.IsNone ) {
                // A legacy version of 1.3 without supported_versions is read as 1.2, because 1.3
                // is only offered through that extension.
                ProtocolVersion version = legacyVersion == ProtocolVersion.Tls13 ? ProtocolVersion.Tls12 : legacyVersion;
                return (Optional<ProtocolVersion>)version;
            }

            SupportedVersionsClientExtension supportedVersions = supportedVersionsExtension.GetValue().As<SupportedVersionsClientExtension>();
            if ( !supportedVersions.HasVersions ) {
                return Optional<ProtocolVersion>.None;
            }

            // Offering 1.3 leaves the version open until the server picks one.
            if ( supportedVersions.Versions.Any( version => version == ProtocolVersion.Tls13 ) ) {
                return Optional<ProtocolVersion>.None;
            }

            // With no 1.3 offered, the first listed version is expected.
            return (Optional<ProtocolVersion>)supportedVersions.Versions[0];
        }

        /// <summary>
        /// Pads the message with a padding extension to <paramref name="targetLength"/> bytes.
        /// </summary>
        /// <param name="targetLength">Required length including header.</param>
        /// <returns>This message or a new padded message.</returns>
        public ClientHelloHandshakeMessage PadTo(int targetLength) {
            // No target, or a target within the header alone, leaves the message unchanged.
            if ( targetLength <= MessageHeader.HeaderLength ) {
                return this;
            }

            // For example, a 200-byte body gives 204; a target of 512 asks for 308 bytes of
            // padding.
            int currentLength = MessageHeader.HeaderLength + GetContentLength();
            if ( currentLength >= targetLength ) {
                return this;
            }

            int paddingLength = targetLength - currentLength;
            Optional<HandshakeExtension> padding = GetExtension( HandshakeExtensionType.Padding );
            // An existing padding extension grows in place and the cached list is invalidated; the
            // same instance is returned.
            if ( padding.IsSome ) {
                padding.GetValue().As<PaddingExtension>().ExtendBy( (ushort)paddingLength );
                Invalidate();
                return this;
            }

            ExtensionList newExtensions = ExtensionList.Create();
            var paddingExtension = new PaddingExtension( (ushort)paddingLength, HandshakeMessageType.ClientHello );
            bool pskIsLast = LastExtension.IsSome && LastExtension.GetValue().ExtensionType == HandshakeExtensionType.PreSharedKey;
            bool paddingAdded = false;
            foreach ( HandshakeExtension extension in Extensions ) {
                // The padding goes just before a trailing pre-shared key, which must stay the last
                // extension.
                if ( pskIsLast && extension.ExtensionType == HandshakeExtensionType.PreSharedKey ) {
                    newExtensions.Add( paddingExtension );
                    paddingAdded = true;
                }
                newExtensions.Add( extension );
            }

            if ( !paddingAdded ) {
                newExtensions.Add( paddingExtension );
            }

            // Returns a new message without the old header, so its length is computed anew. The
            // truncated pre-shared key extension is carried over.
            return new ClientHelloHandshakeMessage( LegacyVersion, Random, LegacySessionId, CipherSuite, LegacyCompressionMethods, (IExtensionList)newExtensions, truncatedPresharedKeyExtension );
        }

        #region Protected methods

        protected override int GetContentLength() {
            // Wire layout of the body: each legacy list has a length prefix, and each cipher suite
            // takes two bytes.
            int len =
                2/*tls.version*/
                + 32/*random*/
                + 1/*session id length*/ + LegacySessionId.Length
                + 2/*cipher suites length*/ + CipherSuite.Length * 2
                + 1 /*legacy compression methods length*/ + LegacyCompressionMethods.Length
                + 2 /*extensions length*/ + GetTotalLength();

            return len;
        }

        protected override HandshakeMessageType GetMessageType() => HandshakeMessageType.ClientHello;

        protected override Outcome<HandshakeTransitionResult> Dispatch(ITlsHandshakeMessageHandler handshakeHandler)
            => handshakeHandler.Process( this );

        /// <summary>
        /// The message owns its extension list and disposes it. Messages built by PadTo hold a new
        /// list.
        /// </summary>
        protected override void Dispose(bool disposing) {
            IExtensionList list = extensions;
            if ( disposing && list != null ) {
                list.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion
    }
}
