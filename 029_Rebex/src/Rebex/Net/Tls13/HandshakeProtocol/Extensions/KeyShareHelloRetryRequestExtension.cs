/*
 * Represents the key_share extension as sent in a HelloRetryRequest, whose body is only the group
 * the server selected. Built values go through CheckDefined. Parsed data accepts any group value
 * but requires a declared length of exactly 2 and no trailing bytes. The body length is constant,
 * so serialization needs no cached state.
 */
using System;
using Rebex.IO;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using NamedGroup = global::xaaom.NamedGroup;

namespace Rebex.Net.Tls13.HandshakeProtocol.Extensions
{
    internal class KeyShareHelloRetryRequestExtension : Extension, IEquatable<KeyShareHelloRetryRequestExtension>
    {
        /// <summary>
        /// Body size of the single 2-byte group; Extension.Create also treats data of at most this
        /// plus 2 bytes as this form.
        /// </summary>
        public const ushort EXTENSION_SIZE = 2;

        [ReadOnlyField] private NamedGroup _selectedGroup;

        public KeyShareHelloRetryRequestExtension(NamedGroup selectedGroup, HandshakeMessageType handshakeType)
            : base(ExtensionType.KeyShare, handshakeType)
        {
            selectedGroup.CheckDefined();
            _selectedGroup = selectedGroup;
        }

        public KeyShareHelloRetryRequestExtension(ArrayView<byte> extensionData, HandshakeMessageType handshakeType)
            : base(ExtensionType.KeyShare, extensionData, handshakeType)
        {
            parseExtension();
        }

        public NamedGroup SelectedGroup => _selectedGroup;

        private void parseExtension()
        {
            using (var bigEndianReader = PacketStreamPool.DefaultBigEndianReaderPool.Rent(ExtensionData))
            {
                // The 4 bytes of ExtensionData must be a length of 2 followed by the group.
                if (bigEndianReader.ReadUInt16() != EXTENSION_SIZE)
                    throw new Tls13SyntaxException("Invalid raw (byte[]) data for extension.");

                _selectedGroup = (NamedGroup) bigEndianReader.ReadUInt16();
                if (!bigEndianReader.IsPositionAtEnd())
                    throw new Tls13SyntaxException("Invalid raw (byte[]) data for extension.");
            }
        }

        public bool Equals(KeyShareHelloRetryRequestExtension other)
        {
            return SelectedGroup == other.SelectedGroup;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            return (obj as KeyShareHelloRetryRequestExtension)?.Equals(this) == true;
        }

        public override int GetHashCode()
        {
            return (ushort) SelectedGroup;
        }

        protected override ushort DoGetExtensionLength() { return EXTENSION_SIZE; }

        protected override void DoSerialize(PacketStream tlsStream)
        {
            // Writes 2 and then the group, giving a total TLS length of 6 with the type.
            tlsStream.Write(EXTENSION_SIZE);
            tlsStream.Write((ushort) _selectedGroup);
        }
    }
}
