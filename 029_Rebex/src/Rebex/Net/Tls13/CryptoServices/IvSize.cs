/*
 * Wraps an IV length in bytes as a small value type with value equality and an implicit conversion
 * to int. The constructor rejects sizes of zero or less, while default(IvSize) still holds 0.
 */
using System;

namespace Rebex.Net.Tls13.CryptoServices
{
    internal struct IvSize: IEquatable<IvSize>
    {
        public IvSize(int sizeInBytes) : this()
        {
            if (sizeInBytes <= 0)  throw new ArgumentOutOfRangeException("sizeInBytes");
            SizeInBytes = sizeInBytes;
        }

        public int SizeInBytes { get; private set; }

        public static implicit operator int(IvSize @this)
        {
            return @this.SizeInBytes;
        }

        #region IEquatable<IvSize> Members

        public bool Equals(IvSize other)
        {
            // Equality, hash code and the operators all compare SizeInBytes only, so two IvSize
            // values with 12 bytes are equal and hash alike.
            return SizeInBytes == other.SizeInBytes;
        }
        #endregion

        #region Public methods
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            return obj is IvSize && Equals((IvSize) obj);
        }

        public override int GetHashCode()
        {
            return SizeInBytes;
        }

        public static bool operator ==(IvSize left, IvSize right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(IvSize left, IvSize right)
        {
            return !left.Equals(right);
        }
        #endregion
    }
}
