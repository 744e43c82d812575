/*
 * Wraps the five-byte TLS record header that serves as AEAD additional data. The length is checked
 * once, in the constructor, and the struct converts implicitly to ArrayView<byte> so it can be
 * passed straight to a transform. A default instance leaves IsValid false, and ThrowIfNotValid
 * reports that only in DEBUG builds.
 */
using System;
using System.Diagnostics;

using Rebex.Net.Tls13.Utils;
using Rebex.Utils;

namespace Rebex.Net.Tls13.CryptoServices
{
    /// <summary>
    ///     Additional data used by AEAD transform in the form of TLSCiphertext object
    ///     <code>
    /// 
    ///         additional_data = TLSCiphertext.opaque_type ||
    ///                           TLSCiphertext.legacy_record_version ||
    ///                           TLSCiphertext.length
    /// 
    /// </code>
    /// </summary>
    internal struct AeadAdditionalData : IEquatable<AeadAdditionalData>
    {
        [ReadOnlyField]
        private ArrayView<byte> _value;
        [ReadOnlyField]
        private bool _isValid;

        public AeadAdditionalData(ArrayView<byte> value)
        {
            // Five bytes is opaque_type (1) + legacy_record_version (2) + length (2). Any other
            // count, including an empty view, is rejected.
            if (value.Count != 5)
            {
                throw new ArgumentException("value");
            }

            // Unlike AuthTag, the view is stored without applying Coalesce.
            _value = value;
            // Only this constructor sets the flag, so default(AeadAdditionalData) reports false.
            _isValid = true;
        }

        public bool IsValid
        {
            get { return _isValid; }
        }

        public ArrayView<byte> Value
        {
            get { return _value; }
        }

        /// <summary>
        /// The Conditional attribute removes calls to this method outside DEBUG builds, so release
        /// callers get no check.
        /// </summary>
        [Conditional("DEBUG")]
        public void ThrowIfNotValid()
        {
            if (!IsValid)
            {
                Rebex.Net.Tls13.Utils.Tls13Tools.ThrowObjectIsNotValid<AeadAdditionalData>();
            }
        }

        public static implicit operator ArrayView<byte>(AeadAdditionalData aeadAdditionalData)
        {
            return aeadAdditionalData.Value;
        }

        // Derived methods.
        #region Derived methods.

        #region Equality functions.

        public bool Equals(AeadAdditionalData other)
        {
            // Equality compares only the byte views; the validity flag plays no part.
            return _value.Equals(other._value);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            return obj is AeadAdditionalData && Equals((AeadAdditionalData)obj);
        }

        public override int GetHashCode()
        {
            return _value.GetHashCode() * 397;
        }

        #endregion //Equality functions.

        #endregion //Derived methods.
    }
}
