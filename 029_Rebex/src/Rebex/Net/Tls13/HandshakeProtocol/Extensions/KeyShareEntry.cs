/*
 * Describes one key share: a named group and its key exchange bytes. Its TLS form is a 2-byte
 * group, a 2-byte key length and the key. Only the constructor sets the valid flag, so a default
 * instance is invalid and ToTlsStream refuses to write it.
 */
using System;
using Rebex.IO;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using NamedGroup = global::xaaom.NamedGroup;

namespace Rebex.Net.Tls13.HandshakeProtocol.Extensions
{
    internal struct KeyShareEntry : IEquatable<KeyShareEntry>
    {
        public const int MIN_OPAQUE_KEY_SIZE_IN_BYTES = 0x000001;
        public const int MAX_OPAQUE_KEY_SIZE_IN_BYTES = 0x00FFFF;

        [ReadOnlyField] private NamedGroup _group;
        [ReadOnlyField] private ArrayView<byte> _keyExchange;
        /// <summary>
        /// False for default(KeyShareEntry); it is included in equality and hashing, so a default
        /// entry never equals a constructed one.
        /// </summary>
        [ReadOnlyField] private bool _isValid;

        public KeyShareEntry(NamedGroup namedGroup, ArrayView<byte> keyExchange)
        {
            if (keyExchange.IsEmpty)
                throw new ArgumentNullException(nameof(keyExchange));

            _group = namedGroup;
            _keyExchange = keyExchange;
            _isValid = true;
        }

        public NamedGroup Group => _group;

        public ArrayView<byte> KeyExchange => _keyExchange;

        public bool IsValid => _isValid;

        public ushort GetTlsSize()
        {
            // 2 bytes of group and 2 of length plus the key, so a 32-byte key gives 36.
            return (ushort) (4 + KeyExchange.Count);
        }

        public void ToTlsStream(PacketStream stream)
        {
            if (stream == null)
                throw new ArgumentNullException(nameof(stream));

            // Rejects default instances before anything is written to the stream.
            if (!IsValid)
                Tls13Tools.ThrowObjectIsNotValid<KeyShareEntry>();

            stream.Write((ushort) Group);
            stream.Write((ushort) KeyExchange.Count);
            stream.WriteArrayView(KeyExchange);
        }

        public static KeyShareEntry FromTlsStream(IBigEndianDataReader bigEndianReader)
        {
            if (bigEndianReader == null)
                throw new ArgumentNullException(nameof(bigEndianReader));

            // The group value is cast without checking that it is defined, so unknown groups still
            // parse.
            var group = bigEndianReader.ReadUInt16();

            var keyExchangeSize = bigEndianReader.ReadUInt16();
            // Sizes outside 1..0xFFFF are rejected, so an empty key fails here with a syntax error
            // rather than in the constructor.
            if (keyExchangeSize < MIN_OPAQUE_KEY_SIZE_IN_BYTES || keyExchangeSize > MAX_OPAQUE_KEY_SIZE_IN_BYTES)
                throw new Tls13SyntaxException("Invalid raw (byte[]) data for extension.");

            var keyExchange = bigEndianReader.ReadDataShared(keyExchangeSize);
            return new KeyShareEntry((NamedGroup) group, keyExchange);
        }

        public bool Equals(KeyShareEntry other)
        {
            return IsValid == other.IsValid &&
                   Group == other.Group &&
                   KeyExchange.Equals(other.KeyExchange);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            return obj is KeyShareEntry && Equals((KeyShareEntry) obj);
        }

        public override int GetHashCode()
        {
            // Mixes the flag, group and key hashes in turn by multiplying by 397 and XOR-ing.
            return (IsValid.GetHashCode() * 397 ^ (ushort) Group) * 397 ^
                   KeyExchange.GetHashCode();
        }
    }
}
