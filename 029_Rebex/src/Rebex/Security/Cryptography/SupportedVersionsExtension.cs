/*
 * Models the supported versions extension, which lists TLS versions in a ClientHello and names one
 * selected version in a ServerHello. The parsing constructor chooses the layout by parent message
 * type. ServerHello data is a 2-byte length and a single 2-byte version; anything else is a 2-byte
 * length, a 1-byte byte count and 2-byte versions. ComputeDataLength picks the same layout through
 * IsServerHelloVersion and caches lengths that WriteExtensionData writes, so it must run first.
 */
using System;
using ExtensionType = global::ollck.ExtensionType;

namespace Rebex.Security.Cryptography
{
    /// <summary>
    ///     Represents the <see cref="ExtensionType.SupportedVersions" /> extension.
    /// </summary>
    internal class SupportedVersionsExtension : TlsExtension, IEquatable<SupportedVersionsExtension>
    {
        /// <summary>
        /// Bounds checked against the leading length field in both parse paths.
        /// </summary>
        private const int MinimumExtensionLength = 2;
        private const int MaximumExtensionLength = 254;

        /// <summary>
        ///     Creates a <see cref="SupportedVersionsExtension" /> extension.
        /// </summary>
        /// <param name="versions">
        ///     The list of  supported TLS versions.
        /// </param>
        public SupportedVersionsExtension(CompactList<TlsVersion> versions, MessageType parentMessageType) : base(ExtensionType.SupportedVersions, parentMessageType)
        {
            // An empty list throws ArgumentNullException even when the list object exists.
            if (versions.IsNullOrEmpty)
                throw new ArgumentNullException(nameof(versions));

            SupportedTlsVersions = versions;
        }

        /// <summary>
        ///     Creates a <see cref="SupportedVersionsExtension" /> extension from the specified array contents.
        /// </summary>
        /// <param name="extensionData">
        ///     The byte array containing the encoded extension.
        /// </param>
        /// <param name="parentMessageType">
        ///     The type of TLS message in which this instance of <see cref="TlsExtension" /> is conveyed. This is important for correct serialization.
        /// </param>
        public SupportedVersionsExtension(FixedList<byte> extensionData, MessageType parentMessageType) : base(ExtensionType.SupportedVersions, extensionData, parentMessageType)
        {
            ParseExtension();
        }

        /// <summary>
        ///     List of supported TLS versions.
        /// </summary>
        public CompactList<TlsVersion> SupportedTlsVersions { get; private set; }

        /// <summary>
        ///     The single supported TLS version.
        /// </summary>
        public TlsVersion SingleVersion => SupportedTlsVersions.Single;

        /// <summary>
        ///     <c>true</c> if the extension is conveyed in <see cref="MessageType.ClientHello" />.
        /// </summary>
        public bool IsClientHello => ParentMessageType == MessageType.ClientHello;

        /// <summary>
        ///     <c>true</c> if the extension is conveyed in <see cref="MessageType.ServerHello" /> and holds a single version.
        /// </summary>
        public bool IsServerHelloVersion => ParentMessageType == MessageType.ServerHello && SupportedTlsVersions.IsSingle;

        /// <summary>
        ///     Returns <c>true</c> whether the <see cref="SupportedTlsVersions" /> field contains <see cref="TlsVersion.Tls13" />.
        /// </summary>
        public bool ContainsTls13()
        {
            // A single-item list is compared through Single; otherwise the versions are scanned
            // until a match is found.
            if (SupportedTlsVersions.IsSingle)
                return SupportedTlsVersions.Single == TlsVersion.Tls13;

            foreach (var version in SupportedTlsVersions)
                if (version == TlsVersion.Tls13)
                    return true;

            return false;
        }

        private void ParseExtension()
        {
            // Only ServerHello uses the single-version layout; every other parent type is parsed
            // as a ClientHello list.
            if (ParentMessageType == MessageType.ServerHello)
            {
                ParseServerHelloVersion();
                return;
            }

            ParseClientHelloVersion();
        }

        private void ParseClientHelloVersion()
        {
            using var reader = DataReaderFactory.BigEndian.Create(ExtensionData);
            // Read as a signed 16-bit value, so values above 32767 come back negative and fail the
            // minimum check.
            var extensionLength = reader.ReadInt16();
            if (extensionLength < MinimumExtensionLength || extensionLength > MaximumExtensionLength)
                CreateSyntaxException();

            // This byte is the byte length of the version list, not the number of versions.
            var count = reader.ReadByte();

            // That would not be a multiple of 2
            if (IsOdd(count))
                CreateSyntaxException();

            // Example: a count byte of 6 means 3 versions of 2 bytes each.
            var arrayLength = count / 2;

            // A single version is assigned directly and converted to a one-item CompactList; other
            // counts, zero included, use ReadArray.
            if (arrayLength == 1)
                SupportedTlsVersions = ReadTlsVersion(reader);
            else
                SupportedTlsVersions = TlsDataReader.ReadArray(reader, s_versionReader, arrayLength);

            // Leftover bytes mean the declared lengths do not match the data.
            if (!TlsDataReader.ValidateIsEmpty(reader))
                CreateSyntaxException();
        }

        private static TlsVersion ReadTlsVersion(IDataReader reader)
        {
            // The 16-bit value is cast without checking that it is a defined version.
            return (TlsVersion) reader.ReadUInt16();
        }

        private static bool IsOdd(byte value)
        {
            return value % 2 != 0;
        }

        private void ParseServerHelloVersion()
        {
            // When the extension is sent by the server,
            // the extension_data field contains a single ProtocolVersion structure (2 bytes)
            using var reader = DataReaderFactory.BigEndian.Create(ExtensionData);
            // Uses the same length bounds as the ClientHello path.
            var extensionLength = reader.ReadInt16();
            if (extensionLength < MinimumExtensionLength || extensionLength > MaximumExtensionLength)
                CreateSyntaxException();

            // Read the protocol version
            SupportedTlsVersions = (TlsVersion) reader.ReadUInt16();
        }

        /// <inheritdoc />
        public bool Equals(SupportedVersionsExtension other)
        {
            // Besides the version lists, the parent message role is compared, so the same versions
            // in a ClientHello and a ServerHello are unequal; other must not be null.
            return SupportedTlsVersions.Equals(other.SupportedTlsVersions)
                   && SingleVersion == other.SingleVersion
                   && IsClientHello == other.IsClientHello
                   && IsServerHelloVersion == other.IsServerHelloVersion;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            return obj is SupportedVersionsExtension && Equals((SupportedVersionsExtension) obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = SupportedTlsVersions.GetHashCode();
                // Each component is folded in with multiply-by-397 and XOR, wrapping on overflow.
                hashCode = (hashCode * 397) ^ (ushort) SingleVersion;
                hashCode = (hashCode * 397) ^ IsClientHello.GetHashCode();
                hashCode = (hashCode * 397) ^ IsServerHelloVersion.GetHashCode();
                return hashCode;
            }
        }

        /// <inheritdoc />
        protected override ushort ComputeDataLength()
        {
            // Example: a ServerHello version gives 2 bytes; a ClientHello list of 3 versions gives
            // 6 + 1 = 7 bytes, the extra byte for the count.
            if (IsServerHelloVersion)
            {
                m_extensionDataLength = 2;
            }
            else
            {
                m_versionsCount = SupportedTlsVersions.Count * 2;
                m_extensionDataLength = (ushort) (m_versionsCount + 1);
            }

            return m_extensionDataLength;
        }

        /// <inheritdoc />
        protected override void WriteExtensionData(IDataWriter writer)
        {
            // The ServerHello form is the length followed by the one version, with no count byte.
            if (IsServerHelloVersion)
            {
                writer.WriteUInt16(m_extensionDataLength);
                writer.WriteUInt16((ushort) SupportedTlsVersions.Single);
                return;
            }

            writer.WriteUInt16(m_extensionDataLength);

            // ClientHello: "a list of versions offered by the client in preference order, most preferred first."
            writer.WriteByte((byte) m_versionsCount);

            // Write protocol versions
            using (var enumerator = SupportedTlsVersions.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var version = enumerator.Current;
                    // Versions are written in list order, each as a 16-bit value.
                    writer.WriteUInt16((ushort) version);
                }
            }
        }

        /// <summary>
        /// Set by ComputeDataLength and read by WriteExtensionData. m_versionsCount holds a byte
        /// length, not a number of versions, and is set only for the list layout.
        /// </summary>
        private ushort m_extensionDataLength;
        private int m_versionsCount;

        /// <summary>
        /// Per-version reader delegate for TlsDataReader.ReadArray.
        /// </summary>
        private static Func<IDataReader, TlsVersion> s_versionReader = ReadTlsVersion;
    }
}
