using System;

using Rebex.Utils;

namespace Rebex.Net.Tls13.RecordProtocol
{
    /// <summary>
    /// Pairs a plaintext record with the count of zero padding bytes that follow its content.
    /// </summary>
    internal struct TlsInnerPlainText : IEquatable<TlsInnerPlainText>
    {
        [ReadOnlyField]
        private int _zeroesCount;
        [ReadOnlyField]
        private TLSPlainText _plainText;

        public TlsInnerPlainText(TLSPlainText plainText, int zeroesCount)
            : this()
        {
            this._plainText = plainText;
            this._zeroesCount = zeroesCount;
        }

        /// <summary>
        /// Gets the data content of the record.
        /// </summary>
        public ArrayView<byte> Content => _plainText.Fragment;

        /// <summary>
        /// Gets the data type of the record.
        /// </summary>
        public ContentType Type => this._plainText.Type;
        
        /// <summary>
        /// Gets the number of zeroes within the record.
        /// </summary>
        public int ZeroesCount => this._zeroesCount;

        /// <summary>
        /// Gets the combined size of the record's payload and padding in bytes.
        /// </summary>
        public int ContentWithPaddingSize => this.Content.Count + this.ZeroesCount;

        /// <summary>
        /// ContentWithPaddingSize is content plus padding, e.g. 100 content bytes and 28 zeroes
        /// give 128.
        /// </summary>
        public TLSPlainText PlainText => this._plainText;

        public bool Equals(TlsInnerPlainText other)
        {
            // The legacy version is not compared here, unlike in TLSPlainText.Equals.
            return Content.Equals(other.Content) && Type == other.Type && ZeroesCount.Equals(other.ZeroesCount);
        }
        
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            return obj is TlsInnerPlainText && Equals((TlsInnerPlainText) obj);
        }

        public override int GetHashCode()
        {
            return ((Content.GetHashCode() * 397 ^ (int) Type) * 397) ^ ZeroesCount.GetHashCode();
        }
    }
}
