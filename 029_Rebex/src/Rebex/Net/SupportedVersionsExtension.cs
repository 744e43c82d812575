/*
 * Models the TLS supported_versions handshake extension in both directions. It is either built
 * from a list of protocol versions for sending, or parsed from raw extension data, where a
 * ServerHello carries one two-byte version and any other message carries a one-byte byte count
 * followed by two-byte versions. Serialising relies on the base class asking for the data length
 * before writing the content, because the length computation fills the cached fields that the
 * writer then emits.
 */
using System;
using ProtocolVersion = global::Rebex.Net.Tls13.ProtocolVersion;

namespace Rebex.Net
{
    internal class SupportedVersionsExtension : HandshakeExtension, IEquatable<SupportedVersionsExtension>
    {
        private const int ProtocolVersionSize = 2;

        /// <summary>
        /// Upper bound accepted for the leading length field when parsing; anything above it, or
        /// below one version's size, is rejected.
        /// </summary>
        private const int MaximumExtensionData = 254;

        private ValueList<ProtocolVersion> versions;

        /// <summary>
        /// Cached by GetExtensionDataLengthCore and written by WriteContentTo; it stays zero if the
        /// length was never computed first.
        /// </summary>
        private ushort extensionDataLength;

        private int supportedVersionsLength;

        public SupportedVersionsExtension(ValueList<ProtocolVersion> versions, HandshakeType handshakeType)
            : base(HandshakeExtensionType.SupportedVersionsExtension, handshakeType)
        {
            if (versions.IsNull) throw new ArgumentNullException(nameof(versions));

            this.versions = versions;
        }

        public SupportedVersionsExtension(ArrayView<byte> extensionData, HandshakeType handshakeType)
            : base(HandshakeExtensionType.SupportedVersionsExtension, extensionData, handshakeType)
        {
            ParseFrom();
        }

        public ValueList<ProtocolVersion> Versions => versions;

        /// <summary>
        /// Returns the first entry of the list, so the list order decides which version this
        /// reports.
        /// </summary>
        public ProtocolVersion HighestSupportedVersion => versions.First;

        public bool IsRequestExtension => HandshakeType == HandshakeType.ClientHello;
        /// <summary>
        /// A ServerHello extension built from several versions is not treated as a response and is
        /// written in the request layout.
        /// </summary>
        public bool IsResponseExtension => HandshakeType == HandshakeType.ServerHello && versions.IsSingle;

        public bool SupportsTls13()
        {
            // One-element lists are answered by comparing just the first entry, without
            // enumerating.
            if (versions.IsSingle)
            {
                return versions.First == ProtocolVersion.Tls13;
            }

            foreach (var supported in Versions)
            {
                if (supported == ProtocolVersion.Tls13)
                {
                    return true;
                }
            }

            return false;
        }

        #region Implementation of IEquatable<SupportedVersionsExtension>

        public bool Equals(SupportedVersionsExtension other)
        {
            // Both flags depend on the handshake type, so equal version lists from different
            // handshake messages can still differ.
            return
                versions.Equals(other.versions) &&
                HighestSupportedVersion == other.HighestSupportedVersion &&
                IsRequestExtension == other.IsRequestExtension &&
                IsResponseExtension == other.IsResponseExtension;
        }

        #endregion Implementation of IEquatable<SupportedVersionsExtension>

        #region Overrides of Object

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            return obj is SupportedVersionsExtension && Equals((SupportedVersionsExtension)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var result = versions.GetHashCode();
                result = (result * 397) ^ (ushort)HighestSupportedVersion;
                result = (result * 397) ^ IsRequestExtension.GetHashCode();
                result = (result * 397) ^ IsResponseExtension.GetHashCode();
                return result;
            }
        }

        #endregion Overrides of Object

        #region HandshakeExtension implementation

        /// <summary>
        /// Response layout is the length then one version; request layout adds a byte count. For
        /// three versions that is length 7, count byte 6, then three two-byte values.
        /// </summary>
        protected override void WriteContentTo(IOutputBuffer buffer)
        {
            if (IsResponseExtension)
            {
                buffer.Put(extensionDataLength);
                buffer.Put((ushort)versions.First);
                return;
            }

            buffer.Put(extensionDataLength);
            buffer.Put((byte)supportedVersionsLength);

            foreach (var version in versions)
            {
                buffer.Put((ushort)version);
            }
        }

        protected override ushort GetExtensionDataLengthCore()
        {
            if (IsResponseExtension)
            {
                extensionDataLength = ProtocolVersionSize;
                return extensionDataLength;
            }

            // The byte count of the versions, two bytes each; the extra byte added next is the
            // count byte itself.
            supportedVersionsLength = versions.Count * ProtocolVersionSize;

            extensionDataLength = (ushort)(supportedVersionsLength + sizeof(byte));
            return extensionDataLength;
        }

        private void ParseFrom()
        {
            // Only ServerHello uses the single-version layout; every other handshake type is
            // parsed as a request.
            if (HandshakeType == HandshakeType.ServerHello)
            {
                ParseFromResponse();
                return;
            }

            ParseFromRequest();
        }

        private void ParseFromRequest()
        {
            using var buffer = ByteReaderFactory.Instance.Create(ExtensionData);
            var length = buffer.ReadInt16();
            if (length < ProtocolVersionSize || length > MaximumExtensionData)
                throw new SslAlertException(SR.Net_ExtensionCorrupted);
            
            // This is a byte count, not a version count; it must be even, so 4 means two versions
            // and 3 is rejected.
            var versionCount = (byte)buffer.ReadByte();

            if (IsOddByte(versionCount))
                throw new SslAlertException(SR.Net_ExtensionCorrupted);

            var versionsCount = versionCount / ProtocolVersionSize;
            // One version is read directly and converted to a list; other counts go through the
            // shared list reader.
            versions = versionsCount == 1
                ? (ValueList<ProtocolVersion>)ReadCoreSingleTime(buffer)
                : (ValueList<ProtocolVersion>)ByteReaderHelper.ReadList<ProtocolVersion>(buffer, ReadCore, versionsCount);

            // Trailing bytes after the declared versions make the extension corrupt.
            if (!ByteReaderHelper.ReachedEnd(buffer))
                throw new SslAlertException(SR.Net_ExtensionCorrupted);
        }

        /// <summary>
        /// The method group is turned into a delegate once and reused for every ReadList call.
        /// </summary>
        private static readonly Func<ByteReader, ProtocolVersion> ReadCore = ReadCoreSingleTime;

        private static ProtocolVersion ReadCoreSingleTime(ByteReader buffer)
        {
            return (ProtocolVersion)buffer.ReadUInt16();
        }

        /// <summary>
        /// True when the value is not a multiple of the two-byte version size.
        /// </summary>
        private static bool IsOddByte(byte value)
        {
            return value % ProtocolVersionSize != 0;
        }

        private void ParseFromResponse()
        {
            using var buffer = ByteReaderFactory.Instance.Create(ExtensionData);
            var length = buffer.ReadInt16();
            if (length < ProtocolVersionSize || length > MaximumExtensionData)
            {
                throw new SslAlertException(SR.Net_ExtensionCorrupted);
            }

            // Exactly one version is read, and bytes after it are not checked.
            versions = (ValueList<ProtocolVersion>)(ProtocolVersion)buffer.ReadUInt16();
        }

        #endregion HandshakeExtension implementation
    }
}
