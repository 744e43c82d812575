/*
 * Represents the early_data extension, whose body is either empty or a single 32-bit maximum early
 * data size; a null size stands for the empty form. Received data is parsed in the constructor.
 * For sending, DoGetExtensionLength caches the body length before DoSerialize writes it.
 */
using System;
using Rebex.IO;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol.Extensions
{
    internal class EarlyDataIndicationExtension : Extension, IEquatable<EarlyDataIndicationExtension>
    {
        [ReadOnlyField]
        private uint? _maxEarlyDataSize;
        private ushort _extensionSize;

        public EarlyDataIndicationExtension(uint? maxEarlyDataSize, HandshakeMessageType handshakeType)
            : base(ExtensionType.EarlyData, handshakeType)
        {
            _maxEarlyDataSize = maxEarlyDataSize;
        }

        public EarlyDataIndicationExtension(ArrayView<byte> extensionData, HandshakeMessageType handshakeType)
            : base(ExtensionType.EarlyData, extensionData, handshakeType)
        {
            parseExtension();
        }

        public uint? MaxEarlyDataSize => _maxEarlyDataSize;

        private void parseExtension()
        {
            using (var bigEndianReader = PacketStreamPool.DefaultBigEndianReaderPool.Rent(ExtensionData))
            {
                // Any nonzero declared body length means a 4-byte size follows; a length of zero
                // leaves the size null.
                var hasMaxEarlyDataSize = bigEndianReader.ReadUInt16() != default(ushort);
                _maxEarlyDataSize = hasMaxEarlyDataSize ? bigEndianReader.ReadUInt32() : default(uint?);

                // Extra bytes after the size, or after an empty body, fail the parse.
                if (!bigEndianReader.IsPositionAtEnd())
                    throw new Tls13SyntaxException("Invalid raw (byte[]) data for extension.");
            }
        }

        public bool Equals(EarlyDataIndicationExtension other)
        {
            return _maxEarlyDataSize == other.MaxEarlyDataSize;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            return (obj as EarlyDataIndicationExtension)?.Equals(this) == true;
        }

        public override int GetHashCode()
        {
            return MaxEarlyDataSize.GetHashCode();
        }

        protected override ushort DoGetExtensionLength()
        {
            // Example: a size of 16384 gives a body of 4 and a total TLS length of 8; a null size
            // gives 0 and a total of 4.
            _extensionSize = (ushort) (_maxEarlyDataSize.HasValue ? 4 : 0);
            return _extensionSize;
        }

        protected override void DoSerialize(PacketStream tlsStream)
        {
            tlsStream.Write(_extensionSize);
            // Nothing follows the length when no size is set, matching the zero written just
            // before.
            if (_maxEarlyDataSize.HasValue) tlsStream.Write(_maxEarlyDataSize.Value);
        }
    }
}
