/*
 * Holds input keying material for lupsl.xzfxm around an fccyb<byte>, refusing one whose owgex is
 * set; m_hasValue tells a constructed instance apart from default(jxrpm).
 */
using System;


namespace tzguv
{
    /// <summary>
    /// A structure that holds the input key material.
    /// </summary>
    internal struct jxrpm : IEquatable<jxrpm>
    {
        [wetpl]
        private bool m_hasValue;

        [wetpl]
        private fccyb<byte> m_key;

        public jxrpm(fccyb<byte> key)
            : this()
        {
            if (key.owgex)
            {
                throw new ArgumentNullException(nameof(key));
            }
            m_key = key;
            m_hasValue = true;
        }

        /// <summary>
        /// False only for an instance made without the constructor, such as default(jxrpm).
        /// </summary>
        public bool afjum => m_hasValue;

        public fccyb<byte> jwuog => m_key;

        /// <summary>
        /// Compares keys only, so m_hasValue plays no part in equality or in GetHashCode.
        /// </summary>
        public bool Equals(jxrpm other)
        {
            return jwuog.Equals(other.jwuog);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            return obj is jxrpm other && Equals(other);
        }

        public override int GetHashCode()
        {
            return jwuog.GetHashCode();
        }

        public static implicit operator fccyb<byte>(jxrpm ikm)
        {
            return ikm.jwuog;
        }
    }
}
