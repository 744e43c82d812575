using System;

using Rebex.Net.Tls13.Utils;
using Rebex.Utils;

namespace Rebex.Net.Tls13.RecordProtocol
{
    /// <summary>
    /// The TLSPlaintext struct.
    /// </summary>
    internal struct TLSPlainText : IEquatable<TLSPlainText>
    {
        [ReadOnlyField]
        private ContentType _type;
        [ReadOnlyField]
        private ProtocolVersion _legacyRecordVersion;
        [ReadOnlyField]
        private ArrayView<byte> _fragment;

        public TLSPlainText(ContentType type, ArrayView<byte> fragment, ProtocolVersion legacyRecordVersion)
            : this()
        {
            // Throws on undefined content types, so every constructed instance holds a known type.
            Tls13EnumHelper.CheckDefined(type);
            
            this._type = type;
            this._fragment = fragment;
            this._legacyRecordVersion = legacyRecordVersion;
        }

        /// <summary>
        /// Gets the data type of the record.
        /// </summary>
        public ContentType Type => this._type;

        /// <summary>
        /// The TLSPlaintext legacy record version field. (SSLv3, TLS 1.0, TLS 1.1, TLS 1.2)
        /// </summary>
        public ProtocolVersion LegacyRecordVersion => this._legacyRecordVersion;

        /// <summary>
        /// Length in bytes of the TLSPlaintext.fragment.
        /// </summary>
        public ushort Length => (ushort) this.Fragment.Count;

        /// <summary>
        /// The TLSPlaintext fragment.
        /// </summary>
        public ArrayView<byte> Fragment => this._fragment;
        
        public bool Equals(TLSPlainText other)
        {
            // Fragment equality is whatever ArrayView.Equals provides.
            return Type == other.Type && LegacyRecordVersion == other.LegacyRecordVersion && Fragment.Equals(other.Fragment);
        }
        
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            return obj is TLSPlainText && Equals((TLSPlainText)obj);
        }
        
        public override int GetHashCode()
        {
            return ((((int)Type * 397) ^ (int)LegacyRecordVersion) * 397) ^ Fragment.GetHashCode();
        }
    }
}
