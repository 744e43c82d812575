using System;
using System.Diagnostics;

namespace Rebex.Net.Tls13
{
    /// <summary>
    /// Wraps AEAD additional data containing only 5 bytes long TLS header.
    /// </summary>
    internal struct AeadAdditionalData : IEquatable<AeadAdditionalData>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AeadAdditionalData"/> structure.
        /// </summary>
        /// <param name="value">AEAD additional data containing only 5 bytes long TLS header.</param>
        public AeadAdditionalData(Storage<byte> value)
        {
            // The TLS record header is exactly 5 bytes; any other length is rejected.
            if (value.Length != 5)
            {
                throw new ArgumentException(nameof(value));
            }

            // The storage is kept as given, not copied, so later changes to the caller's buffer
            // are visible through Value.
            data = value;
            isSet = true;
        }

        /// <summary>
        /// Gets a value indicating whether this object initialized.
        /// </summary>
        public bool IsInitialized => isSet;

        /// <summary>
        /// Gets the <see cref="Storage{T}"/> instance.
        /// </summary> 
        public Storage<byte> Value => data;

        /// <summary>
        /// Checks whether this instance is set; typically compiled out in Release builds
        /// under the assumption that the value is always set prematurely.
        /// </summary>
        [Conditional("DEBUG")]
        public void EnsureInitialized()
        {
            // A default-constructed struct has isSet false; only the public constructor sets it.
            if (IsInitialized == false)
            {
                ThrowHelper.ThrowNotInitialized<AeadAdditionalData>();
            }
        }

        /// <summary>
        /// Implicitly converts <see cref="AeadAdditionalData"/> to <see cref="Storage{T}"/>.
        /// </summary>
        public static implicit operator Storage<byte>(AeadAdditionalData aeadAdditionalData)
        {
            return aeadAdditionalData.Value;
        }

        /// <inheritdoc />
        public bool Equals(AeadAdditionalData other)
        {
            // Equality depends only on the stored data, so two uninitialized instances compare
            // equal.
            return data.Equals(other.data);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            return obj is AeadAdditionalData storage && Equals(storage);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // ReSharper disable once NonReadonlyMemberInGetHashCode
            return data.GetHashCode() * 397;
        }

        [ExcludeFromCoverage]
        private Storage<byte> data;
        [ExcludeFromCoverage]
        private bool isSet;
    }
}
