/*
 * Wraps a strictly positive IV size in bytes, with implicit conversion to int and equality by
 * size. There is no validity flag, so a default instance holds zero, a value the constructor would
 * reject.
 */
using System;

namespace swhhl
{
	
    internal struct IvLength : IEquatable<IvLength>
    {
        
        /// <summary>
        /// Zero and negative sizes throw ArgumentOutOfRangeException. Chaining to this() clears the
        /// property backing field before it is assigned.
        /// </summary>
        public IvLength(int sizeInBytes)
            : this()
        {
            if (sizeInBytes <= 0)
                throw new ArgumentOutOfRangeException("sizeInBytes");

            this.SizeInBytes = sizeInBytes;
        }

        
        public int SizeInBytes { get; private set; }

        
        public static implicit operator int(IvLength @this)
        {
            return @this.SizeInBytes;
        }

        
        public bool Equals(IvLength other)
        {
            return this.SizeInBytes == other.SizeInBytes;
        }

        
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            return obj is IvLength && Equals((IvLength)obj);
        }

        
        /// <summary>
        /// The size itself is the hash code, which is consistent with equality by size.
        /// </summary>
        public override int GetHashCode()
        {
            return this.SizeInBytes;
        }

        
        public static bool operator ==(IvLength left, IvLength right)
        {
            return left.Equals(right);
        }

        
        public static bool operator !=(IvLength left, IvLength right)
        {
            return !left.Equals(right);
        }
    }
}
