/*
 * Represents the ClientHello key_share extension, holding the list of offered key shares. Parsing
 * reads the body length and then the 2-byte vector length. It then reads the entries through
 * KeyShareEntry.FromTlsStream and rejects any leftover data. For sending, DoGetExtensionLength
 * sums the entry sizes into two cached fields that DoSerialize writes, so it must run first, which
 * the base class ensures.
 */
using System;
using Rebex.IO;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol.Extensions
{
    internal class KeyShareClientHelloExtension : Extension, IEquatable<KeyShareClientHelloExtension>
    {
        [ReadOnlyField] private OneItemOrArray<KeyShareEntry> _clientShares;
        private ushort _extensionLength;
        /// <summary>
        /// Byte size of all entries, without the vector's own 2-byte length.
        /// </summary>
        private int _totalClientSharesSize;

        public KeyShareClientHelloExtension(OneItemOrArray<KeyShareEntry> clientShares,
            HandshakeMessageType handshakeType)
            : base(ExtensionType.KeyShare, handshakeType)
        {
            _clientShares = clientShares;
        }

        public KeyShareClientHelloExtension(ArrayView<byte> extensionData, HandshakeMessageType handshakeType)
            : base(ExtensionType.KeyShare, extensionData, handshakeType)
        {
            parseExtension();
        }

        public OneItemOrArray<KeyShareEntry> ClientShares => _clientShares;

        private void parseExtension()
        {
            using (var bigEndianReader = PacketStreamPool.DefaultBigEndianReaderPool.Rent(ExtensionData))
            {
                // A declared body length below 2 cannot hold the vector length and is rejected.
                if (bigEndianReader.ReadUInt16() < 2)
                    throw new Tls13SyntaxException("Invalid raw (byte[]) data for extension.");
                // The entry view is converted to the one-item-or-array holder exposed by
                // ClientShares.
                _clientShares = (OneItemOrArray<KeyShareEntry>) readAllClientShareKeyEntries(bigEndianReader);

                if (!bigEndianReader.IsPositionAtEnd())
                    throw new Tls13SyntaxException("Invalid raw (byte[]) data for extension.");
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            return (obj as KeyShareClientHelloExtension)?.Equals(this) == true;
        }

        public bool Equals(KeyShareClientHelloExtension other)
        {
            return ClientShares.Equals(other.ClientShares);
        }

        public override int GetHashCode() { return ClientShares.GetHashCode(); }

        protected override ushort DoGetExtensionLength()
        {
            _totalClientSharesSize = 0;
            foreach (var keyShareEntry in ClientShares)
                _totalClientSharesSize += keyShareEntry.GetTlsSize();

            // Example: keys of 32 and 65 bytes give entries of 36 and 69, a total of 105 and a
            // body of 107; the cast keeps only 16 bits, so larger sums wrap.
            _extensionLength = (ushort) (_totalClientSharesSize + 2);

            return _extensionLength;
        }

        protected override void DoSerialize(PacketStream tlsStream)
        {
            tlsStream.Write(_extensionLength);
            tlsStream.Write((ushort) _totalClientSharesSize);
            foreach (var keyShareEntry in ClientShares)
                keyShareEntry.ToTlsStream(tlsStream);
        }

        /// <summary>
        /// Kept in a static field so every parse reuses one delegate instance.
        /// </summary>
        [ReadOnlyField]
        private static Func<IBigEndianDataReader, KeyShareEntry> _readKeyShareEntryFunc = readKeyShareEntry;

        private static ArrayView<KeyShareEntry> readAllClientShareKeyEntries(IBigEndianDataReader bigEndianReader)
        {
            var sharedKeysLength = bigEndianReader.ReadUInt16();
            // An empty vector yields no entries, which is accepted here.
            if (sharedKeysLength == 0)
                return ArrayView<KeyShareEntry>.Empty;

            // Reads entries from the next sharedKeysLength bytes, each through readKeyShareEntry.
            return bigEndianReader.ReadTlsArrayView(_readKeyShareEntryFunc, sharedKeysLength);
        }

        private static KeyShareEntry readKeyShareEntry(IBigEndianDataReader reader)
        {
            return KeyShareEntry.FromTlsStream(reader);
        }
    }
}
