/*
 * Base class for TLS 1.3 handshake extensions, which exist in two forms. A parsed extension keeps
 * its received bytes in ExtensionData: the 2-byte body length and the body, but not the type. A
 * built extension produces its body through the subclass methods DoGetExtensionLength and
 * DoSerialize. ToTlsStream writes the 2-byte type, then either the raw data verbatim or the
 * subclass output. GetTlsLength gives the full on-wire size including the type and length fields
 * and caches it on first use. Create maps a type to its parsing subclass, and
 * WithSerializedExtensionData uses it to turn a built extension into a parsed one.
 */
using System;
using Rebex.IO;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using ExtensionType = global::ollck.ExtensionType;

namespace Rebex.Net.Tls13.HandshakeProtocol.Extensions
{
    internal abstract class Extension : IEquatable<Extension>
    {
        /// <summary>
        /// The 2-byte type plus the 2-byte body length that precede every extension body.
        /// </summary>
        public const ushort EXTENSION_TYPE_AND_SIZE_LENGTH = 4;

        /// <summary>
        /// Total on-wire size; set at construction for parsed data or supplied lengths, otherwise
        /// computed and stored on the first GetTlsLength call or serialization.
        /// </summary>
        [ReadOnlyField] private ushort? _extensionTlsLength;
        [ReadOnlyField] private ArrayView<byte> _extensionData;
        [ReadOnlyField] private ExtensionType _extensionType;
        [ReadOnlyField] private HandshakeMessageType _parentMessageType;

        protected Extension(ExtensionType extensionType, HandshakeMessageType handshakeType)
        {
            _extensionType = extensionType;
            _parentMessageType = handshakeType;
        }

        protected Extension(ExtensionType extensionType, ArrayView<byte> extensionData,
            HandshakeMessageType handshakeType)
        {
            _extensionType = extensionType;
            _extensionData = extensionData;
            _parentMessageType = handshakeType;
            // ExtensionData already includes the 2-byte length, so only the type field is added: 6
            // data bytes give 8.
            _extensionTlsLength = (ushort) (2 + extensionData.Count);
        }

        /// <summary>
        /// Chains to the length-only constructor, which marks the parent as Invalid, then
        /// overwrites that with the given message type.
        /// </summary>
        protected Extension(ExtensionType extensionType, HandshakeMessageType handshakeType, ushort extensionTlsLength)
            : this(extensionType, extensionTlsLength)
        {
            _parentMessageType = handshakeType;
        }

        protected Extension(ExtensionType extensionType, ushort extensionTlsLength)
        {
            _extensionType = extensionType;
            // Here the argument is the body length alone, so both header fields are added: a body
            // of 10 gives 14.
            _extensionTlsLength = (ushort) (EXTENSION_TYPE_AND_SIZE_LENGTH + extensionTlsLength);
            _parentMessageType = HandshakeMessageType.Invalid;
        }

        public ExtensionType ExtensionType => _extensionType;

        public bool IsKnownExtensionType => _extensionType.IsDefined();

        public ArrayView<byte> ExtensionData => _extensionData;

        public virtual bool SerializationAllowed => true;

        /// <summary>
        /// Returns the cached length, or computes it once through CalculateExtensionLength and
        /// stores it; a null result from an override yields 0.
        /// </summary>
        public ushort GetTlsLength() { return _extensionTlsLength ?? (_extensionTlsLength = CalculateExtensionLength()).GetValueOrDefault(); }

        public HandshakeMessageType ParentMessageType => _parentMessageType;

        public void ToTlsStream(PacketStream packetStream)
        {
            if (packetStream == null)
                throw new ArgumentNullException(nameof(packetStream));

            // Extensions that disallow serialization write nothing, not even their type.
            if (!SerializationAllowed) return;

            WriteExtensionType(packetStream);
            writeExtensionData(packetStream);
        }

        public void WriteExtensionType(PacketStream packetStream)
        {
            packetStream.Write((ushort) _extensionType);
        }

        public Extension WithSerializedExtensionData()
        {
            // Already-parsed extensions and ones that may not be serialized are returned
            // unchanged.
            if (!_extensionData.IsEmpty || !SerializationAllowed) return this;

            Extension extension;
            using (var packetStream = PacketStreamPool.Default.Rent())
            {
                // Writes the length and body, but no type, into a pooled stream, then parses those
                // bytes back through Create with the same type and parent message type, so the
                // result carries raw ExtensionData.
                writeExtensionData(packetStream);
                // ReSharper disable once AccessToDisposedClosure - parameter stream is used for temporary purposes
                extension = Create(_extensionType, packetStream.GetBufferFromStartToPosition(), _parentMessageType);
            }
            return extension;
        }

        protected abstract ushort DoGetExtensionLength();

        protected abstract void DoSerialize(PacketStream tlsStream);

        /// <summary>
        /// Compares only the type and the raw data; subclasses override Equals(object) with
        /// comparisons of their own fields.
        /// </summary>
        public bool Equals(Extension other)
        {
            return ExtensionType == other.ExtensionType &&
                   _extensionData.Equals(other._extensionData);
        }

        public TExtension AsTypedExtension<TExtension>() where TExtension : Extension
        {
            return this as TExtension;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            // Null or any object that is not an Extension compares unequal.
            return (obj as Extension)?.Equals(this) == true;
        }

        public override int GetHashCode()
        {
            return _extensionData.GetHashCode() * 397 ^ (ushort) ExtensionType;
        }

        public override string ToString()
        {
            return StringUtil.Format("{0}: data=byte[{1}]", Tls13EnumHelper.ToString(ExtensionType), ExtensionData.Count);
        }

        /// <summary>
        /// Virtual so a subclass can supply the full length differently; by default it adds the 4
        /// header bytes to the body length from DoGetExtensionLength.
        /// </summary>
        protected virtual ushort? CalculateExtensionLength()
        {
            return (ushort) (EXTENSION_TYPE_AND_SIZE_LENGTH + DoGetExtensionLength());
        }

        private void writeExtensionData(PacketStream packetStream)
        {
            // Raw data already holds the length prefix and body, so it is copied as is and the
            // subclass serializer is not used.
            if (!_extensionData.IsEmpty)
            {
                packetStream.WriteArrayView(_extensionData);
                return;
            }

            // DoGetExtensionLength must run before DoSerialize because implementations cache the
            // body size there; the total length derived from it is stored only when none was
            // cached.
            if (!_extensionTlsLength.HasValue)
                _extensionTlsLength = CalculateExtensionLength();

            DoSerialize(packetStream);
        }

        /// <summary>
        /// Builds the subclass that parses data for the given type; the subclass constructors parse
        /// immediately, so malformed data raises an exception from here.
        /// </summary>
        public static Extension Create(ExtensionType extensionType, ArrayView<byte> extensionData,
            HandshakeMessageType handshakeMessageType)
        {
            switch (extensionType)
            {
                case ExtensionType.ApplicationLayerProtocolNegotiation:
                    return new AppLayerProtocolNegotiationExtension(extensionData, handshakeMessageType);

                case ExtensionType.CertificateAuthorities:
                    return new CertificateAuthoritiesExtension(extensionData, handshakeMessageType);

                case ExtensionType.Cookie:
                    return new CookieExtension(extensionData, handshakeMessageType);

                case ExtensionType.EarlyData:
                    return new EarlyDataIndicationExtension(extensionData, handshakeMessageType);

                case ExtensionType.KeyShare:
                {
                    // The key_share layout depends on the message: in a ClientHello it carries a
                    // list of shares.
                    if (handshakeMessageType == HandshakeMessageType.ClientHello)
                        return new KeyShareClientHelloExtension(extensionData, handshakeMessageType);

                    // Otherwise the size decides: data of at most 4 bytes (a 2-byte length plus a
                    // 2-byte group) is read as the HelloRetryRequest form, and anything longer as
                    // the ServerHello form.
                    if (extensionData.Count <= KeyShareHelloRetryRequestExtension.EXTENSION_SIZE + 2)
                        return new KeyShareHelloRetryRequestExtension(extensionData, handshakeMessageType);

                    return new KeyShareServerHelloExtension(extensionData, handshakeMessageType);
                }

                case ExtensionType.SupportedGroups:
                    return new NamedGroupExtension(extensionData, handshakeMessageType);

                case ExtensionType.PostHandshakeAuth:
                    return new PostHandshakeAuthExtension(extensionData, handshakeMessageType);

                case ExtensionType.PreSharedKey:
                    return new PresharedKeyExtension(extensionData, handshakeMessageType);

                case ExtensionType.PskKeyExchangeModes:
                    return new PskKeyExchangeModesExtension(extensionData, handshakeMessageType);

                case ExtensionType.SignatureAlgorithms:
                // Both signature types share one class, which is given the type so it can write
                // the right one back.
                case ExtensionType.SignatureAlgorithmsCert:
                    return new SignatureSchemeListExtension(extensionType, extensionData, handshakeMessageType);

                case ExtensionType.ServerName:
                    return new SniExtension(extensionData, handshakeMessageType);

                case ExtensionType.SupportedVersions:
                    return new SupportedVersionsExtension(extensionData, handshakeMessageType);

                case ExtensionType.Padding:
                    return new PaddingExtension(extensionData, handshakeMessageType);

                // Unrecognized types are kept with their raw data rather than rejected.
                default:
                    return new UnknownExtension(extensionType, extensionData, handshakeMessageType);
            }
        }
    }
}
