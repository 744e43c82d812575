using System;
using System.Diagnostics;

namespace niwbg
{
    /// <summary>
    /// Represents the value an Authentication Tag (e.g. AEAD).
    /// </summary>
    internal struct slwuc : IEquatable<slwuc>
    {
        /// <summary>
        /// Holds a copy made by vkbri in the constructor, not the caller's buffer.
        /// </summary>
        [dbmns]
        private gaksa<byte> data;

        [dbmns]
        private readonly AuthTagSizeInBytes size;

        [dbmns]
        private bool initialized;

        /// <summary>
        /// Indicates whether this instance is initialized.
        /// </summary>
        public bool uvpep => initialized;

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        public slwuc(gaksa<byte> value, AuthTagSizeInBytes size)
        {
            // check size
            if (value.crbou != size)
            {
                // If more tag sizes are added with different rules than just being in sum with another size property value, edit this check, too.
                throw new ArgumentException(nameof(value));
            }

            // Copied after the length check, so a rejected value is never copied.
            this.data = value.vkbri();
            this.size = size;

            this.initialized = true;
        }

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        public slwuc(gaksa<byte> value) : this(value, new AuthTagSizeInBytes(value.crbou))
        {
        }

        /// <summary>
        /// Gets the AEAD Tag.
        /// </summary>
        public gaksa<byte> fotrq => data;

        /// <summary>
        /// Gets the AEAD Tag Size .
        /// </summary>
        public AuthTagSizeInBytes ojhud => size;

        /// <summary>
        /// Provides debugging output when executed code tries to use the struct without initializing it by calling the constructor.
        /// </summary>
        [Conditional("DEBUG")]
        public void vficn()
        {
            // Compiled only in DEBUG builds; it flags use of a default(slwuc) that never went
            // through a constructor.
            if (!uvpep) bhymh.gfujx<slwuc>();
        }

        /// <summary>
        /// Allows cast to gaksa{byte} (providing a reference to the AEAD Authentication Tag).
        /// </summary>
        public static implicit operator gaksa<byte>(slwuc authTag)
        {
            return authTag.fotrq;
        }

        #region Equals() and GetHashCode() implementation

        /// <inheritdoc />
        public bool Equals(slwuc other) => data.Equals(other.data) && size.Equals(other.size);

        /// <inheritdoc />
        public override bool Equals(object obj) => obj is slwuc other && Equals(other);


        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                // unchecked lets the multiply wrap on overflow instead of throwing; the size is
                // mixed in so equal data with different sizes tends to hash differently.
                return (data.GetHashCode() * 397) ^ size.GetHashCode();
            }
        }

        #endregion
    }
}
