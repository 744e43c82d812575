/*
 * Wraps an AEAD authentication tag as a byte view plus its declared size, and rejects any view
 * whose length differs from that size. The two-argument constructor checks the length and applies
 * Coalesce to the bytes. The one-argument form takes the size from the view itself. IsValid is
 * true only for constructed instances, and ThrowIfNotValid checks it in DEBUG builds only.
 */
using System;
using System.Diagnostics;

using Rebex.Net.Tls13.Utils;
using Rebex.Utils;

namespace Rebex.Net.Tls13.CryptoServices
{
    /// <summary>
    /// Represents authentication tag of AEAD encryption.
    /// </summary>
    internal struct AuthTag : IEquatable<AuthTag>
    {
        [ReadOnlyField]
        private ArrayView<byte> _value;
        [ReadOnlyField]
        private readonly AuthTagSizeInBytes _size;
        [ReadOnlyField]
        private bool _isValid;

        public AuthTag(ArrayView<byte> value, AuthTagSizeInBytes size)
        {
            // The size is compared as an int. For example, a 16-byte tag size accepts only a view
            // whose Count is 16; a 12-byte view throws.
            if (value.Count != (int)size)
            {
                throw new ArgumentException("value");
            }

            _value = value.Coalesce();
            _size = size;
            _isValid = true;
        }

        /// <summary>
        /// The size comes from value.Count, so the length check in the main constructor cannot fail
        /// here.
        /// </summary>
        public AuthTag(ArrayView<byte> value)
            : this(value, new AuthTagSizeInBytes((value.Count)))
        {
        }

        public bool IsValid
        {
            get { return _isValid; }
        }

        public ArrayView<byte> Value
        {
            get { return _value; }
        }

        public AuthTagSizeInBytes Size
        {
            get { return _size; }
        }

        [Conditional("DEBUG")]
        public void ThrowIfNotValid()
        {
            if (!IsValid)
            {
                Rebex.Net.Tls13.Utils.Tls13Tools.ThrowObjectIsNotValid<AuthTag>();
            }
        }

        public static implicit operator ArrayView<byte>(AuthTag authTag)
        {
            return authTag.Value;
        }

        // Derived methods.
        #region Derived methods.

        #region Equality functions.

        public bool Equals(AuthTag other)
        {
            // Tags are equal only when both the byte views and the sizes match; IsValid is
            // ignored.
            return _value.Equals(other._value) && _size.Equals(other._size);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            return obj is AuthTag && Equals((AuthTag)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // unchecked lets the multiplication wrap instead of throwing if the project is
                // compiled with overflow checking.
                return (_value.GetHashCode() * 397) ^ (_size.GetHashCode());
            }
        }

        #endregion //Equality functions.
        #endregion //Derived methods.
    }
}
