/*
 * Holds the three fields of a TLS record header, compares headers by value, and checks a record
 * length against the protocol ceiling.
 */
using System;

using Rebex.Utils;

namespace Rebex.Net.Tls13.RecordProtocol
{
    internal struct RecordHeader : IEquatable<RecordHeader>
    {
        [ReadOnlyField]
        private ContentType _type;
        [ReadOnlyField]
        private ProtocolVersion _version;
        [ReadOnlyField]
        private ushort _length;

        public RecordHeader(ContentType type, ProtocolVersion version, ushort length)
        {
            this._type = type;
            this._version = version;
            this._length = length;
        }

        public ContentType Type => this._type;

        public ProtocolVersion Version =>  this._version;

        public ushort Length => this._length;
        
        public static bool IsValidRecordLength(ushort recordSize)
        {
            // 16640 is 2^14 + 256, the TLS 1.3 ceiling on a protected record's length, and lengths
            // up to and including it pass.
            return recordSize <= 16640;
        }

        public bool Equals(RecordHeader other)
        {
            return this.Type == other.Type && this.Version == other.Version && this.Length == other.Length;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            return obj is RecordHeader other && Equals(other);
        }
        
        public override int GetHashCode()
        {
            // Type and the numeric version are combined using the multiplier 397, then the
            // length's hash is XORed in, so equal headers always hash alike.
            return ((int) Type * 397 ^ (int) (ushort)Version) * 397 ^ Length.GetHashCode();
        }
    }
}
