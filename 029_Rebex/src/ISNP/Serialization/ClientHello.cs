/*
 * Reads and writes ClientHello bodies field by field in wire order: legacy version, 32-byte
 * random, session id, cipher suite list, compression methods and extensions. The serializer can
 * also emit the message without its trailing pre-shared-key binders by shortening the writer after
 * all extensions are written.
 */
using System;
using ISNP.Serialization.Extensions;

namespace ISNP.Serialization
{
    internal class ClientHelloDeserializer : Deserializer<ClientHello>
    {
        /// <summary>
        /// Held once in a static field and passed to ReadArray, which calls it for each two-byte
        /// cipher suite entry.
        /// </summary>
        private static readonly Func<BigEndianReader, ushort> readCipherSuite = ReadCipherSuite;

        public ClientHelloDeserializer(ExtensionMessagesRules extensionMessagesRules, BigEndianReaderPool bigEndiandReaderPoolForHandshakeSerializer)
            : base(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer)
        {
        }

        protected override ClientHello Deserialize(BigEndianReader reader, HandshakeHeader header)
        {
            TlsVersion legacyVersion = (TlsVersion)reader.ReadUInt16();
            byte[] random = reader.ReadBytes(TlsConstants.Tls13RandomSize);
            byte sessionIdLength = reader.ReadByte();
            ArrayView<byte> sessionId = reader.ReadSlice(sessionIdLength);
            // The suite list is prefixed by its length in bytes and each suite takes two bytes, so
            // a prefix of 6 gives 3 suites.
            int cipherSuiteCount = reader.ReadUInt16() / 2;
            ushort[] cipherSuites = ReaderHelper.ReadArray<ushort>(reader, readCipherSuite, cipherSuiteCount);
            byte compressionLength = reader.ReadByte();
            ArrayView<byte> compressionMethods = reader.ReadSlice(compressionLength);
            Extensions extensions = ReadExtensions(reader, header);
            return new ClientHello(header, legacyVersion, (ArrayView<byte>)random, sessionId,
                (ArrayView<ushort>)cipherSuites, compressionMethods, extensions);
        }

        private static ushort ReadCipherSuite(BigEndianReader reader)
        {
            return reader.ReadUInt16();
        }
    }

    internal class ClientHelloSerializer : Serializer<ClientHello>
    {
        protected override void Serialize(BigEndianWriter writer, ClientHello message)
        {
            writer.WriteUInt16((ushort)message.LegacyVersion);
            WriterHelper.WriteBytes(writer, message.Random);
            writer.WriteByte((byte)message.LegacySessionId.Length);
            WriterHelper.WriteBytes(writer, message.LegacySessionId);
            writer.WriteUInt16((ushort)(message.CipherSuites.Length * 2));
            foreach (ushort cipherSuite in message.CipherSuites)
                writer.WriteUInt16(cipherSuite);
            writer.WriteByte((byte)1);
            WriterHelper.WriteBytes(writer, message.CompressionMethods);
            WriteExtensions(writer, message);

            // When a truncated pre-shared key is present, the writer's length is cut by that key's
            // binders length. The output then stops before the binders, which relies on them being
            // the last bytes WriteExtensions wrote.
            Optional<PreSharedKeyExtension> preSharedKey = message.TruncatedPreSharedKey;
            if (preSharedKey.HasValue)
                writer.Length -= preSharedKey.GetValue().GetBindersLength();
        }
    }
}
