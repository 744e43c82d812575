/*
 * Pairs IV bytes with an IvLength and checks at construction that the byte count equals the
 * expected size. A default instance has IsValid false, and EnsureValid checks this only in DEBUG
 * builds. Equality and hashing combine both the bytes and the length.
 */
using System;
using System.Diagnostics;

namespace swhhl
{
	
    internal struct InitializationVector : IEquatable<InitializationVector>
    {
        
        /// <summary>
        /// caprc must equal SizeInBytes. For example, IvLength(12) with 12 bytes is accepted, but
        /// 16 bytes throw ArgumentException naming "key".
        /// </summary>
        public InitializationVector(urpyx<byte> value, IvLength length)
        {
            if (value.caprc != length.SizeInBytes)
                throw new ArgumentException("key");

            this.value = value;
            this.length = length;
            isValid = true;
        }

        
        public bool IsValid
        {
            get { return isValid; }
        }

        
        public urpyx<byte> Value
        {
            get { return value; }
        }

        
        public IvLength Length
        {
            get { return length; }
        }

        
        /// <summary>
        /// Conditional("DEBUG") removes calls to this method from release builds, so the validity
        /// check runs only in debug builds.
        /// </summary>
        [Conditional("DEBUG")]
        public void EnsureValid()
        {
            if (!IsValid)
                tvosq.zsael<InitializationVector>();
        }

        
        /// <summary>
        /// Unlike SymmetricKey's conversion, this one does not call EnsureValid, so a default
        /// instance converts to its default urpyx value.
        /// </summary>
        public static implicit operator urpyx<byte>(InitializationVector iv)
        {
            return iv.Value;
        }

        
        public bool Equals(InitializationVector other)
        {
            return value.Equals(other.value) && length.Equals(other.length);
        }

        
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            return obj is InitializationVector && Equals((InitializationVector)obj);
        }

        
        public override int GetHashCode()
        {
            unchecked
            {
                // Multiplying by 397 and XOR-ing mixes both fields. The unchecked block lets the
                // multiplication wrap instead of throwing under checked arithmetic.
                return (value.GetHashCode() * 397) ^ length.GetHashCode();
            }
        }

        [tzqds]
        private urpyx<byte> value;
        [tzqds]
        private readonly IvLength length;
        [tzqds]
        private bool isValid;
    }
}
