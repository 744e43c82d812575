/*
 * Carries the pseudorandom key that lupsl.xzfxm produces and lupsl.nersp consumes. The constructor
 * rejects a key whose owgex is set with ArgumentException and marks the instance valid, so
 * default(msfnx) stays invalid.
 */
using System;


namespace tzguv
{
    /// <summary>
    /// A structure that holds the pseudo-random key.
    /// </summary>
    internal struct msfnx : IEquatable<msfnx>
    {
        private const string InvalidObjectMessage = "Object is not valid (PseudoRandomKey).";

        [wetpl]
        private fccyb<byte> m_key;

        [wetpl]
        private bool m_isValid;

        public msfnx(fccyb<byte> key)
            : this()
        {
            if (key.owgex)
            {
                throw new ArgumentException("key");
            }
            m_key = key;
            m_isValid = true;
        }

        public fccyb<byte> skbkg => m_key;

        public bool rlmkc => m_isValid;

        /// <summary>
        /// Guard for callers: throws InvalidOperationException when the instance did not come
        /// through the constructor.
        /// </summary>
        public void lfalx()
        {
            if (!rlmkc)
            {
                throw new InvalidOperationException(InvalidObjectMessage);
            }
        }

        /// <summary>
        /// Equality and the hash use the key alone; m_isValid is ignored.
        /// </summary>
        public bool Equals(msfnx other)
        {
            return skbkg.Equals(other.skbkg);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            return obj is msfnx other && Equals(other);
        }

        public override int GetHashCode()
        {
            return skbkg.GetHashCode();
        }

        /// <summary>
        /// Allows the struct wherever an fccyb&lt;byte&gt; is expected.
        /// </summary>
        public static implicit operator fccyb<byte>(msfnx prk)
        {
            return prk.skbkg;
        }
    }
}
