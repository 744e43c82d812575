/*
 * Pairs key bytes with a KeySize and checks at construction that the byte count equals the size in
 * bytes. A default instance has IsValid false. Here EnsureValid runs in every build, and the
 * implicit conversion to the byte view calls it first.
 */
using System;

namespace swhhl
{
	
    internal struct SymmetricKey : IEquatable<SymmetricKey>
    {
        
        /// <summary>
        /// For example, KeySize(128) expects 16 bytes. A default KeySize has InBytes of -1, so no
        /// byte count matches it and construction throws ArgumentException naming "key".
        /// </summary>
        public SymmetricKey(urpyx<byte> value, KeySize size)
        {
            if (value.caprc != size.InBytes)
                throw new ArgumentException("key");

            this.value = value;
            this.size = size;
            isValid = true;
        }

        
        public bool IsValid
        {
            get { return isValid; }
        }

        
        public urpyx<byte> Value
        {
            get { return this.value; }
        }

        
        public KeySize Size
        {
            get { return this.size; }
        }

        
        public void EnsureValid()
        {
            if (!IsValid)
                tvosq.zsael<SymmetricKey>();
        }

        
        /// <summary>
        /// For a default instance, EnsureValid calls tvosq.zsael before Value is read.
        /// </summary>
        public static implicit operator urpyx<byte>(SymmetricKey key)
        {
            key.EnsureValid();
            return key.Value;
        }

        
        public bool Equals(SymmetricKey other)
        {
            return value.Equals(other.value) && size.Equals(other.size);
        }

        
        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }
            return obj is SymmetricKey && Equals((SymmetricKey)obj);
        }

        
        public override int GetHashCode()
        {
            // The hash combination is the same as InitializationVector's, and unchecked lets the
            // multiplication wrap.
            unchecked { return (value.GetHashCode() * 397) ^ size.GetHashCode(); }
        }

        [tzqds]
        private urpyx<byte> value;
        [tzqds]
        private readonly KeySize size;
        [tzqds]
        private bool isValid;
    }
}
