/*
 * Parses a ClientHello body in wire order. The fields are the legacy version, a 32-byte random, a
 * legacy session id with a one-byte length, a cipher suite list with a two-byte length,
 * compression methods with a one-byte length, then the extensions block. Cipher suites are read
 * through one static cached delegate, so the method group is not converted on every call.
 */
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.IO;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol.Processors
{
    internal class ClientHelloDeserializer : HandshakeMessageDeserializerBase<ClientHelloMessage>
    {
        private static readonly System.Func<IBigEndianDataReader, ushort> _cachedReadCipherSuiteFunc = readCipherSuite;

        public ClientHelloDeserializer(
                ExtensionMessagesRules extensionMessagesRules,
                IBigEndianReaderPool bigEndiandReaderPoolForHandshakeSerializer
            )
            : base(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer)
        {
        }

        protected override ClientHelloMessage DoDeserialize(IBigEndianDataReader rawData, HandshakeMessageHeader header)
        {
            ProtocolVersion legacyVersion = (ProtocolVersion)rawData.ReadUInt16();
            // The random comes back as a byte array from ReadData, while the variable-length
            // fields below are ArrayView results from ReadDataShared.
            byte[] random = rawData.ReadData(32);
            byte legacySessionIdLength = rawData.ReadByte();
            var legacySessionId = rawData.ReadDataShared(legacySessionIdLength);

            // The prefix counts bytes and each suite is two bytes, so the suite count is half the
            // prefix. For example, a prefix of 6 gives 3 suites, read as three 16-bit values.
            int cipherSuiteCount = rawData.ReadUInt16() / 2;
            ushort[] cipherSuite = rawData.ReadArray(_cachedReadCipherSuiteFunc, cipherSuiteCount);

            byte legacyCompressionMethodsLength = rawData.ReadByte();
            ArrayView<byte> legacyCompressionMethodsLength2 = rawData.ReadDataShared(legacyCompressionMethodsLength);
            // The extensions are read last because they follow the compression methods on the
            // wire, and the header is passed along with them.
            IHandshakeExtensionsOwner extensionsOwner = DeserializeExtensions(rawData, header);

            return new ClientHelloMessage(header, legacyVersion, random, legacySessionId, cipherSuite, legacyCompressionMethodsLength2, extensionsOwner);
        }

        private static ushort readCipherSuite(IBigEndianDataReader reader) => reader.ReadUInt16();
    }
}
