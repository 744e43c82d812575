/*
 * Represents the TLS 1.3 cookie extension. It is built either from a cookie value to send or from
 * received raw extension data, which the constructor parses at once. Parsed input is the 2-byte
 * body length, then the 2-byte cookie length, then the cookie bytes, with nothing left over. When
 * sending, the base class calls DoGetExtensionLength before DoSerialize, and DoSerialize writes
 * the body length that DoGetExtensionLength cached.
 */
using System;
using Rebex.IO;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol.Extensions
{
    internal class CookieExtension : Extension, IEquatable<CookieExtension>
    {
        /// <summary>
        /// Cookie lengths outside 1..0xFFFF are rejected while parsing, so a zero length fails here
        /// before the value constructor is reached.
        /// </summary>
        public const int MIN_COOKIE_SIZE_IN_BYTES = 0x000001;
        public const int MAX_COOKIE_SIZE_IN_BYTES = 0x00FFFF;

        [ReadOnlyField]
        private CookieExtensionValue _cookieExtensionValue;
        /// <summary>
        /// Body length cached by DoGetExtensionLength and written first by DoSerialize; it stays
        /// zero until that method has run.
        /// </summary>
        private ushort _extensionSize;

        public CookieExtension(CookieExtensionValue cookieExtensionValue, HandshakeMessageType handshakeMessageType)
            : base(ExtensionType.Cookie, handshakeMessageType)
        {
            _cookieExtensionValue = cookieExtensionValue;
        }

        public CookieExtension(ArrayView<byte> extensionData, HandshakeMessageType handshakeMessageType)
            : base(ExtensionType.Cookie, extensionData, handshakeMessageType)
        {
            parseExtension();
        }

        public ArrayView<byte> Value => _cookieExtensionValue.Value;

        private void parseExtension()
        {
            using (var bigEndianReader = PacketStreamPool.DefaultBigEndianReaderPool.Rent(ExtensionData))
            {
                // The leading value is the declared body length; anything below 4 is rejected
                // before the cookie is read.
                if (bigEndianReader.ReadUInt16() < 4)
                    throw new Tls13SyntaxException("Invalid raw (byte[]) data for extension.");

                var cookieSize = bigEndianReader.ReadUInt16();
                if (cookieSize < MIN_COOKIE_SIZE_IN_BYTES || cookieSize > MAX_COOKIE_SIZE_IN_BYTES)
                    throw new Tls13SyntaxException("Invalid raw (byte[]) data for extension.");

                _cookieExtensionValue = new CookieExtensionValue(bigEndianReader.ReadDataShared(cookieSize));

                // Trailing bytes after the cookie make the whole extension invalid.
                if (!bigEndianReader.IsPositionAtEnd())
                    throw new Tls13SyntaxException("Invalid raw (byte[]) data for extension.");
            }
        }

        public bool Equals(CookieExtension other) { return Value.Equals(other.Value); }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            return (obj as CookieExtension)?.Equals(this) == true;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        protected override void DoSerialize(PacketStream tlsStream)
        {
            tlsStream.Write(_extensionSize);
            tlsStream.Write((ushort) _cookieExtensionValue.Value.Count);
            tlsStream.WriteArrayView(_cookieExtensionValue.Value);
        }

        protected override ushort DoGetExtensionLength()
        {
            // The body is the 2-byte cookie length plus the cookie, so a 10-byte cookie gives 12
            // here and a total TLS length of 16 once the base adds the type and length fields.
            _extensionSize = (ushort) (_cookieExtensionValue.Value.Count + 2);
            return _extensionSize;
        }
    }
}
