/*
 * Models either of the two signature algorithm list extensions, which share one wire layout: a
 * 2-byte extension length, a 2-byte list length in bytes, and a 2-byte code for each signature
 * scheme. Both constructors accept only those two extension types and throw ArgumentException for
 * any other. The list-taking constructor also refuses an empty list. Parsing checks that the list
 * length is even and within bounds and that no bytes are left over. Serialization depends on
 * ComputeDataLength caching both lengths before WriteExtensionData writes them.
 */
using System;
using ExtensionType = global::ollck.ExtensionType;
using MessageType = global::Rebex.Core.MessageType;
using SignatureScheme = global::xaaom.SignatureScheme;

namespace Rebex.Security.Cryptography
{
    /// <summary>
    ///     Represents the <see cref="ExtensionType.SignatureAlgorithms" /> and <see cref="ExtensionType.SignatureAlgorithmsCert" /> extensions.
    /// </summary>
    internal class SignatureAlgorithmsExtension : TlsExtension, IEquatable<SignatureAlgorithmsExtension>
    {
        /// <summary>
        /// Bounds on the byte length of the scheme list: at least one 2-byte scheme, and at most
        /// 65534 bytes, the largest even value a 16-bit length can hold.
        /// </summary>
        public const int MinimumSignatureAlgorithmsLength = 2;
        public const int MaximumSignatureAlgorithmsLength = 65534;

        /// <summary>
        ///     Creates a <see cref="SignatureAlgorithmsExtension" /> extension.
        /// </summary>
        /// <param name="extensionType">
        ///     Either <see cref="ExtensionType.SignatureAlgorithms" /> or <see cref="ExtensionType.SignatureAlgorithmsCert" />.
        /// </param>
        /// <param name="supportedSignatureAlgorithms">
        ///     The list of signature algorithms.
        /// </param>
        public SignatureAlgorithmsExtension(ExtensionType extensionType, FixedList<SignatureScheme> supportedSignatureAlgorithms, MessageType parentMessageType) : base(extensionType, parentMessageType)
        {
            // The type check runs after the base constructor has already accepted the type; any
            // type not listed falls out of the switch to the throw below.
            switch (extensionType)
            {
                case ExtensionType.SignatureAlgorithms:
                case ExtensionType.SignatureAlgorithmsCert:
                    // An empty list throws ArgumentNullException even when the list object exists.
                    if (supportedSignatureAlgorithms.IsNullOrEmpty)
                        throw new ArgumentNullException(nameof(supportedSignatureAlgorithms));
                    SupportedSignatureAlgorithms = supportedSignatureAlgorithms;
                    return;
            }

            throw new ArgumentException(nameof(extensionType));
        }

        /// <summary>
        ///     Creates a <see cref="SignatureAlgorithmsExtension" /> extension from the specified array contents.
        /// </summary>
        /// <param name="extensionType">
        ///     Either <see cref="ExtensionType.SignatureAlgorithms" /> or <see cref="ExtensionType.SignatureAlgorithmsCert" />.
        /// </param>
        /// <param name="extensionData">
        ///     The byte array containing the encoded extension.
        /// </param>
        /// <param name="parentMessageType">
        ///     The type of TLS message in which this instance of <see cref="TlsExtension" /> is conveyed. This is important for correct serialization.
        /// </param>
        public SignatureAlgorithmsExtension(ExtensionType extensionType, FixedList<byte> extensionData, MessageType parentMessageType) : base(extensionType, extensionData, parentMessageType)
        {
            switch (extensionType)
            {
                case ExtensionType.SignatureAlgorithms:
                case ExtensionType.SignatureAlgorithmsCert:
                    ParseExtension();
                    return;
            }

            throw new ArgumentException(nameof(extensionType));
        }

        /// <summary>
        ///     List of signature algorithms.
        /// </summary>
        public FixedList<SignatureScheme> SupportedSignatureAlgorithms { get; private set; }

        private void ParseExtension()
        {
            using var reader = DataReaderFactory.BigEndian.Create(ExtensionData);

            // The extension length must at least cover the 2-byte list length.
            if (reader.ReadUInt16() < 2)
                CreateSyntaxException();

            var algorithmsLength = reader.ReadUInt16();
            // A zero list length gets its own message, although the general bounds check below
            // would also catch it.
            if (algorithmsLength == 0)
                CreateSyntaxException(null, " Received empty extension.");

            // Odd lengths cannot hold whole 2-byte schemes. Example: a length of 6 passes and
            // yields 3 schemes, while 7 is rejected.
            if (algorithmsLength < MinimumSignatureAlgorithmsLength || algorithmsLength > MaximumSignatureAlgorithmsLength || IsOdd(algorithmsLength))
                CreateSyntaxException();

            var algorithmsCount = algorithmsLength / 2;

            // Scheme values are cast from 16-bit reads without checking that they are defined.
            SupportedSignatureAlgorithms = TlsDataReader.ReadArray(reader, s_signatureSchemeReader, algorithmsCount);

            // Bytes left after the last scheme mean the declared lengths do not match the data.
            if (!TlsDataReader.ValidateIsEmpty(reader))
                CreateSyntaxException();
        }

        public bool Equals(SignatureAlgorithmsExtension other)
        {
            // Only the scheme lists are compared, so the two extension types compare equal when
            // their lists match; other must not be null.
            return SupportedSignatureAlgorithms.Equals(other.SupportedSignatureAlgorithms);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            return obj is SignatureAlgorithmsExtension && Equals((SignatureAlgorithmsExtension) obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return SupportedSignatureAlgorithms.GetHashCode();
        }

        /// <inheritdoc />
        protected override ushort ComputeDataLength()
        {
            // Example: 4 schemes give 8 bytes of list and 8 + 2 = 10 bytes of extension data, the
            // extra 2 for the list length field.
            m_algorithmsDataLength = (ushort) (SupportedSignatureAlgorithms.Count * 2);
            m_extensionDataLength = (ushort) (m_algorithmsDataLength + 2);

            return m_extensionDataLength;
        }

        /// <inheritdoc />
        protected override void WriteExtensionData(IDataWriter writer)
        {
            // Extension length
            writer.WriteUInt16(m_extensionDataLength);

            // Signature algorithms length
            writer.WriteUInt16(m_algorithmsDataLength);

            // Signature algorithms
            using (var enumerator = SupportedSignatureAlgorithms.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var scheme = enumerator.Current;
                    // Each scheme is written as its 16-bit value, mirroring ReadSignatureScheme.
                    writer.WriteUInt16((ushort) scheme);
                }
            }
        }

        private static bool IsOdd(ushort value)
        {
            // Tests the lowest bit.
            return (value & 1) != 0;
        }

        private static SignatureScheme ReadSignatureScheme(IDataReader reader)
        {
            return (SignatureScheme) reader.ReadUInt16();
        }

        /// <summary>
        /// Set by ComputeDataLength and consumed by WriteExtensionData.
        /// </summary>
        private ushort m_algorithmsDataLength;
        private ushort m_extensionDataLength;

        /// <summary>
        /// Per-scheme reader delegate for TlsDataReader.ReadArray.
        /// </summary>
        private static Func<IDataReader, SignatureScheme> s_signatureSchemeReader = ReadSignatureScheme;
    }
}
