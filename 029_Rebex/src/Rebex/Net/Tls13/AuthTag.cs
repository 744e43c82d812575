using System;
using System.Diagnostics;

namespace Rebex.Net.Tls13
{
    /// <summary>
    /// Additional wrapper to hold special TLS AEAD tag (Authentication tag). This also holds potentially used tag length that should (at least in practice) equal the actual size of the storage.
    /// </summary>
    internal struct AuthTag : IEquatable<AuthTag>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AuthTag"/> structure.
        /// </summary>
        /// <param name="value">Existing TLS AEAD authentication tag.</param>
        /// <param name="tagLength">Tag length used originally. Typically 16 or 12 bytes.</param>
        public AuthTag(Storage<byte> value, TagLength tagLength)
        {
            // The storage length must match the declared tag length, e.g. a 16-byte tag with
            // TagLength 16; a 12-byte tag with TagLength 16 throws.
            if (value.Length != tagLength)
            {
                throw new ArgumentException(nameof(value));
            }

            // The tag is copied, so the caller may reuse or clear its buffer afterwards without
            // affecting this instance.
            tag = value.Copy();
            this.tagLength = tagLength;
            isSet = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AuthTag"/> structure.
        /// </summary>
        /// <param name="value">Existing TLS AEAD authentication tag.</param>
        public AuthTag(Storage<byte> value) : this(value, new TagLength(value.Length))
        {
        }

        /// <summary>
        /// Gets a value indicating whether this object initialized.
        /// </summary>
        public bool IsInitialized => isSet;

        /// <summary>
        /// Gets the <see cref="Storage{T}"/> instance.
        /// </summary> 
        public Storage<byte> Value => tag;

        /// <summary>
        /// Gets the length of the tag. <see cref="Value"/> is always of the same length.
        /// </summary>
        public TagLength Length => tagLength;

        /// <summary>
        /// Checks whether this instance is set; typically compiled out in Release builds
        /// under the assumption that the value is always set prematurely.
        /// </summary>
        [Conditional("DEBUG")]
        public void EnsureInitialized()
        {
            if (!IsInitialized)
            {
                ThrowHelper.ThrowNotInitialized<AuthTag>();
            }
        }

        /// <summary>
        /// Implicitly converts <see cref="AuthTag"/> to <see cref="Storage{T}"/>.
        /// </summary>
        public static implicit operator Storage<byte>(AuthTag authTag)
        {
            return authTag.Value;
        }

        /// <inheritdoc />
        public bool Equals(AuthTag other)
        {
            // Both bytes and declared length must match for two tags to be equal.
            return tag.Equals(other.tag) && tagLength.Equals(other.tagLength);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            return obj is AuthTag storage && Equals(storage);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // ReSharper disable once NonReadonlyMemberInGetHashCode
            return tag.GetHashCode() * 397 ^ tagLength.GetHashCode();
        }

        [ExcludeFromCoverage]
        private Storage<byte> tag;
        [ExcludeFromCoverage]
        private readonly TagLength tagLength;
        [ExcludeFromCoverage]
        private bool isSet;
    }
}
