/*
 * Converts a Certificate handshake body to and from its wire form: a request context with a
 * one-byte length, then a list of entries with a 24-bit length, where each entry is a certificate
 * blob with a 24-bit length followed by an extensions block. The deserializer walks the list and
 * counts the bytes it consumes against the declared list length. The serializer writes the same
 * layout from the message's entries.
 */
using ISNP.Serialization.Extensions;

namespace ISNP.Serialization
{
    internal class CertificateDeserializer : Deserializer<Certificate>
    {
        private const string InvalidEntryLength = "Deserializer - invalid length of the certificate entry.";

        public CertificateDeserializer(ExtensionMessagesRules extensionMessagesRules, BigEndianReaderPool bigEndianReaderPool)
            : base(extensionMessagesRules, bigEndianReaderPool)
        {
        }

        protected override Certificate Deserialize(BigEndianReader reader, HandshakeHeader header)
        {
            // The request context is a slice of the reader of the given byte length, so a zero
            // length byte yields an empty context.
            byte contextLength = reader.ReadByte();
            ArrayView<byte> certificateRequestContext = reader.ReadSlice(contextLength);
            int listLength = (int)ReaderHelper.ReadUInt24(reader);
            // consumed counts the bytes of the list read so far. Each part of an entry is added
            // and checked against listLength before it is read, so a length that would run past
            // the list throws HandshakeDecodeException instead.
            int consumed = 0;
            var entries = ArrayBuilder.Create<CertificateEntry>(8);

            // For example, with listLength 10 and one entry holding 4 data bytes and 1 extension
            // byte, consumed goes 3, 7, 9, 10 and the loop ends; a list length of 0 yields no
            // entries.
            while (consumed < listLength)
            {
                consumed += 3;
                if (consumed > listLength)
                    throw new HandshakeDecodeException(InvalidEntryLength);

                UInt24 dataLength = ReaderHelper.ReadUInt24(reader);
                consumed += (int)dataLength;
                if (consumed > listLength)
                    throw new HandshakeDecodeException(InvalidEntryLength);

                ArrayView<byte> data = reader.ReadSlice((int)dataLength);
                consumed += 2;
                ushort extensionsLength = reader.ReadUInt16();
                consumed += extensionsLength;
                if (consumed > listLength)
                    throw new HandshakeDecodeException(InvalidEntryLength);

                // Steps back over the two-byte extensions length just read, so ReadExtensions
                // parses the block together with its own length prefix.
                reader.Position -= 2;
                Extensions extensions = ReadExtensions(reader, header);
                // Every entry is built as X509 with an empty second view; no certificate type is
                // read from the wire.
                entries.Add(new CertificateEntry(CertificateType.X509, ArrayView<byte>.Empty, data, extensions));
            }

            // The HandshakeDefaults flag picks which builder conversion produces the final array.
            CertificateEntry[] entryArray = !HandshakeDefaults.ReturnBuilderArrays
                ? entries.ToArray()
                : entries.ToArrayAndReturn();

            return new Certificate(header, certificateRequestContext, (ArrayView<CertificateEntry>)entryArray);
        }
    }

    internal class CertificateSerializer : Serializer<Certificate>
    {
        protected override void Serialize(BigEndianWriter writer, Certificate message)
        {
            writer.WriteByte((byte)message.CertificateRequestContext.Length);
            WriterHelper.WriteBytes(writer, message.CertificateRequestContext);
            // The list length written up front comes from CertificateHelper and has to equal the
            // bytes the loop below emits, or a reader's consumed count would not line up.
            WriterHelper.WriteUInt24(writer, (UInt24)CertificateHelper.GetListLength(message.CertificateList));

            foreach (CertificateEntry entry in message.CertificateList)
            {
                ArrayView<byte> data = entry.GetData();
                WriterHelper.WriteUInt24(writer, (UInt24)data.Length);
                WriterHelper.WriteBytes(writer, data);
                WriteExtensions(writer, entry.Extensions);
            }
        }
    }
}
