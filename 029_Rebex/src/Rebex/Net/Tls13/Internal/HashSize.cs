/*
 * Wraps a non-negative hash size together with a flag that records whether a value was set, so a
 * default instance can be told apart from a constructed one through HasValue or EnsureHasValue.
 * Equality, hashing, ToString and the int conversion read only the stored number.
 */
namespace Rebex.Net.Tls13.Internal
{
    internal struct HashSize:
		System.IEquatable<HashSize>
    {
        private bool m_hasValue;
        private int m_value;

        public HashSize( int value )
        {
            // Clears both fields before validation. Zero passes the check and counts as a set
            // value.
            this = default( HashSize );

            if( value < 0 )
            {
                throw new System.ArgumentException( "value" );
            }

            m_value = value;
            m_hasValue = true;
        }

        public bool HasValue
        {
            readonly get
            {
                return m_hasValue;
            }
            private set
            {
                m_hasValue = value;
            }
        }

        public int Value
        {
            readonly get
            {
                return m_value;
            }
            private set
            {
                m_value = value;
            }
        }

        /// <summary>
        /// An unset instance converts to 0, because this conversion does no HasValue check.
        /// </summary>
        public static implicit operator int( HashSize @this )
        {
            return @this.Value;
        }

        /// <summary>
        /// HasValue is not compared, so default(HashSize) equals new HashSize(0), and both hash to
        /// 0.
        /// </summary>
        public bool Equals( HashSize other )
        {
            return m_value == other.Value;
        }

        public override bool Equals( object obj )
        {
            if( obj == null )
            {
                return false;
            }

            return obj is HashSize && this.Equals( (HashSize)obj );
        }

        public override int GetHashCode()
        {
            return m_value;
        }

        /// <summary>
        /// Throws through ExceptionHelper when the instance came from default rather than from the
        /// constructor.
        /// </summary>
        public void EnsureHasValue()
        {
            if( !m_hasValue )
            {
                ExceptionHelper.ThrowNoValue<HashSize>();
            }
        }

        public static bool operator ==( HashSize left, HashSize right )
        {
            return left.Equals( right );
        }

        public static bool operator !=( HashSize left, HashSize right )
        {
            return !left.Equals( right );
        }

        public override string ToString()
        {
            return StringUtil.Format( "Value: {0}", m_value );
        }
    }
}
