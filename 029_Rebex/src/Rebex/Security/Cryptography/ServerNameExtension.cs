/*
 * Models the server name extension as a list of typed server names and converts it to and from its
 * wire form. Received data is a 2-byte extension length, where zero means an empty list. Otherwise
 * a 2-byte name-list length follows, then entries made of a 1-byte type, a 2-byte length and the
 * name bytes. ComputeDataLength sums those entry sizes into cached fields, and WriteExtensionData
 * then emits them, writing each name as ASCII. HasUniqueNameTypes lets callers check that no name
 * type is repeated.
 */
using System;
using System.Linq;
using Rebex.Net.Tls13;
using ExtensionType = global::ollck.ExtensionType;
using MessageType = global::Rebex.Core.MessageType;
using ServerNameType = global::swhhl.ServerNameType;

namespace Rebex.Security.Cryptography
{
    /// <summary>
    ///     Represents the <see cref="ExtensionType.ServerName" /> extension.
    /// </summary>
    internal class ServerNameExtension : TlsExtension, IEquatable<ServerNameExtension>
    {
        /// <summary>
        /// A zero extension length marks an empty extension, both when parsing and as the computed
        /// length for an empty list.
        /// </summary>
        private const ushort EmptyExtensionField = 0x0000;

        public const int MinimumNameLength = 1;
        public const int MaximumNameLength = 65535;
        public const int MinimumNameListLength = 1;
        public const int MaximumNameListLength = 65535;
        public const int NameTypeSize = 1;
        public const int NameLengthSize = 2;
        public const int NameListLengthSize = 2;

        /// <summary>
        ///     Error message for name length.
        /// </summary>
        private const string ErrorInvalidNameLength = "SniExtension - invalid name length.";

        /// <summary>
        ///     Creates a new <see cref="ServerNameExtension" /> instance.
        /// </summary>
        /// <param name="sniList">
        ///     List of <see cref="ServerName" /> instances.
        /// </param>
        public ServerNameExtension(CompactList<ServerName> sniList, MessageType parentMessageType) : base(ExtensionType.ServerName, parentMessageType)
        {
            // Every entry must have been built by a ServerName constructor; a default entry fails
            // here.
            foreach (var sni in sniList)
            {
                if (!sni.HasValue)
                    throw new ArgumentException("Host name must be valid.");
            }

            SniList = sniList;
        }

        /// <summary>
        ///     Creates a new <see cref="ServerNameExtension" /> instance from the specified array contents.
        /// </summary>
        /// <param name="extensionData">
        ///     The byte array containing the encoded extension.
        /// </param>
        /// <param name="parentMessageType">
        ///     The type of TLS message in which this instance of <see cref="TlsExtension" /> is conveyed. This is important for correct serialization.
        /// </param>
        public ServerNameExtension(FixedList<byte> extensionData, MessageType parentMessageType) : base(ExtensionType.ServerName, extensionData, parentMessageType)
        {
            ParseExtension();
        }

        /// <summary>
        ///     Returns <c>list</c> of <see cref="ServerName" /> instances.
        /// </summary>
        /// <value>
        ///     Empty list is returned if <see cref="SniList" /> contains no name item.
        /// </value>
        public CompactList<ServerName> SniList { get; private set; }

        /// <summary>
        ///     <c>true</c> whether the <see cref="SniList" /> does not contains any item.
        /// </summary>
        public bool IsEmpty()
        {
            return SniList.IsNullOrEmpty;
        }

        /// <summary>
        ///     <c>true</c> if no name type occurs more than once in <see cref="SniList" />.
        /// </summary>
        public bool HasUniqueNameTypes
        {
            get
            {
                // A single name cannot repeat a type.
                if (SniList.IsSingle)
                    return true;

                return !ServerNameExtension.HasDuplicateNameType(SniList);
            }
        }

        /// <summary>
        /// For each entry, counts how many entries share its type, the entry itself included, so a
        /// second match pushes the count above 1. Example: with types A, B, A the first outer pass
        /// stops at the third inner step. Cost is quadratic in list size.
        /// </summary>
        private static bool HasDuplicateNameType(CompactList<ServerName> names)
        {
            foreach (var name in names)
            {
                var count = 0;
                var comapredType = name.NameType;
                foreach (var toCompare in names)
                {
                    if (toCompare.NameType == comapredType)
                        count += 1;

                    if (count > 1)
                        return true;
                }
            }

            return false;
        }

        #region Core functionality

        /// <inheritdoc />
        protected override ushort ComputeDataLength()
        {
            // An empty list is written as a bare zero length, with no name-list length after it.
            if (SniList.IsNullOrEmpty) return EmptyExtensionField;

            // Each entry costs 3 bytes of type and length plus its character count. Example: names
            // of 9 and 11 characters give (3 + 9) + (3 + 11) = 26, and the extension data length
            // becomes 26 + 2 = 28.
            m_nameListLength = (ushort) (SniList.IsSingle
                ? SingleNameByteLength + SniList.Single.Length
                : SniList.Items.Aggregate(0, (length, next) => length + SingleNameByteLength + next.Length));

            // Here we add information that NameList data can has variable lenghth
            m_extensionDataLength = (ushort) (m_nameListLength + NameListLengthSize);
            return m_extensionDataLength;
        }

        /// <inheritdoc />
        protected override void WriteExtensionData(IDataWriter writer)
        {
            // The length cached by ComputeDataLength is written first, so that method must have
            // run before this one.
            writer.WriteUInt16(m_extensionDataLength);
            if (m_extensionDataLength == EmptyExtensionField)
                return;

            // The name-list length comes next, then each entry as a type byte, a 2-byte length and
            // the name bytes.
            writer.WriteUInt16(m_nameListLength);

            using (var enumerator = SniList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var name = enumerator.Current;
                    writer.WriteByte((byte) name.NameType);
                    writer.WriteUInt16((ushort) name.Length);
                    // The (string) cast uses the implicit conversion, which throws for a default
                    // entry; the constructor has already ruled those out.
                    writer.WriteBytes(EncodingTools.ASCII.GetBytes((string) name));
                }
            }
        }

        private void ParseExtension()
        {
            using var reader = DataReaderFactory.BigEndian.Create(ExtensionData);
            // RFC6066, page 6
            // Empty extensions are allowed in ServerHello
            var length = reader.ReadUInt16();
            // A zero length yields an empty list, which IsEmpty then reports.
            if (length == EmptyExtensionField)
            {
                SniList = FixedList<ServerName>.Empty;
                return;
            }

            // Any non-zero length must at least cover the 2-byte name-list length.
            if (length < 2) CreateSyntaxException();

            int nameListLength = reader.ReadUInt16();
            // The 4 covers the two 2-byte length fields, so the name list must fill the rest of
            // the data exactly. Example: 30 bytes of data require a name-list length of 26.
            if (nameListLength < MinimumNameListLength || nameListLength > MaximumNameListLength
                || nameListLength + 4 != ExtensionData.Count)
                CreateSyntaxException();

            // Entries are read with ReadName, with nameListLength passed as the size of the list.
            SniList = TlsDataReader.ReadVariableArray(reader, s_nameReader, nameListLength);

            // Leftover bytes mean the list did not end where the lengths said it would.
            if (!TlsDataReader.ValidateIsEmpty(reader))
                CreateSyntaxException();
        }

        private static ServerName ReadName(IDataReader reader)
        {
            // An unknown name type is raised as a semantic error rather than a syntax error, so it
            // surfaces as a different exception type.
            var type = (ServerNameType) reader.ReadByte();
            if (!EnumHelper.IsValid(type))
                throw new Tls13SemanticException("Unsupported SNI name type.");

            int length = reader.ReadUInt16();
            // A 16-bit read cannot exceed the upper bound; the real check here rejects zero-length
            // names.
            if (length < MinimumNameLength || length > MaximumNameLength)
                throw new Tls13SyntaxException(ErrorInvalidNameLength);

            // The ServerName constructor also rejects an empty string, which guards against empty
            // names a second time.
            return new ServerName(TlsDataReader.ReadString(reader, length), type);
        }

        #endregion

        #region Interface implementation

        /// <inheritdoc /> 
        public bool Equals(ServerNameExtension other)
        {
            // Only the name lists are compared; other must not be null.
            return SniList.Equals(other.SniList);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            return obj is ServerNameExtension && Equals((ServerNameExtension) obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return SniList.GetHashCode();
        }

        #endregion Interface implementation

        /// <summary>
        /// Set by ComputeDataLength and consumed by WriteExtensionData.
        /// </summary>
        private ushort m_extensionDataLength, m_nameListLength;

        /// <summary>
        /// Per-entry overhead of 3 bytes: one type byte plus a 2-byte length.
        /// </summary>
        private const int SingleNameByteLength = NameTypeSize + NameLengthSize;

        /// <summary>
        /// Per-entry reader delegate over ReadName, passed to TlsDataReader.ReadVariableArray.
        /// </summary>
        private static Func<IDataReader, ServerName> s_nameReader = ReadName;
    }
}
