/*
 * Holds output keying material, as returned by lupsl.nersp, around an fccyb<byte>. The constructor
 * refuses a key whose owgex is set, and equality and hashing defer wholly to the wrapped value.
 */
using System;


namespace tzguv
{
    /// <summary>
    /// A structure that holds the output key material.
    /// </summary>
    internal struct bhqjf : IEquatable<bhqjf>
    {
        [wetpl]
        private fccyb<byte> m_key;

        public bhqjf(fccyb<byte> key)
            : this()
        {
            if (key.owgex)
            {
                throw new ArgumentNullException(nameof(key));
            }
            m_key = key;
        }

        public fccyb<byte> xbkjt => m_key;

        public bool Equals(bhqjf other)
        {
            return xbkjt.Equals(other.xbkjt);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            return obj is bhqjf other && Equals(other);
        }

        public override int GetHashCode()
        {
            return xbkjt.GetHashCode();
        }

        /// <summary>
        /// Lets the struct be passed wherever an fccyb&lt;byte&gt; is expected, yielding the stored
        /// key unchanged.
        /// </summary>
        public static implicit operator fccyb<byte>(bhqjf ikm)
        {
            return ikm.xbkjt;
        }
    }
}
