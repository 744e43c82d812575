using System;
using System.Diagnostics;

namespace niwbg
{
    /// <summary>
    /// Represents the value of Additional Data [AD] (for AEAD Authenticated Encryption with Associated Data).
    /// </summary>
    internal struct quumx : IEquatable<quumx>
    {
        [dbmns]
        private gaksa<byte> data;

        [dbmns]
        private bool initialized;

        /// <summary>
        /// Indicates whether this instance is initialized.
        /// </summary>
        public bool puxuh => initialized;

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        public quumx(gaksa<byte> value)
        {
            // Only a 5-byte value is accepted; any other length throws, so an initialized instance
            // always holds exactly 5 bytes.
            switch (value.crbou)
            {
                // Additional data size.
                // [TLS] "The length of the additional data is 5 bytes"
                // [https://datatracker.ietf.org/doc/html/rfc8446#section-5.2]
                // The definition of a temporary constant + this exception signal that the assumption is important, however hardcoded.
                case 5:
                    data = value;
                    break;

                default:
                    throw new ArgumentException(nameof(value));
            }

            // Set last, so a constructor that throws never yields an instance marked initialized;
            // default(quumx) stays uninitialized.
            initialized = true;
        }

        /// <summary>
        /// Gets the additional data used as input data for encryption and processed but not encrypted itself.
        /// </summary>
        public gaksa<byte> puvdt => data;

        /// <summary>
        /// Provides debugging output when executed code tries to use the struct without initializing it by calling the constructor.
        /// </summary>
        [Conditional("DEBUG")]
        public void qklge()
        {
            // Compiled only in DEBUG builds, so release builds skip this check entirely.
            if (!puxuh) bhymh.gfujx<quumx>();
        }

        /// <summary>
        /// Allows cast to gaksa{byte} (providing a reference to the AEAD Additional Data).
        /// </summary>
        public static implicit operator gaksa<byte>(quumx AeadAdditionalData)
        {
            // On a default instance this returns the default gaksa<byte>, because nothing is
            // validated here.
            return AeadAdditionalData.puvdt;
        }

        #region Equals() and GetHashCode() implementation
        
        /// <inheritdoc/>
        public bool Equals(quumx other) => data.Equals(other.data);

        /// <inheritdoc/>
        public override bool Equals(object obj) => obj is quumx other && Equals(other);
        
        /// <inheritdoc/>
        public override int GetHashCode() => data.GetHashCode() * 397;

        #endregion
    }
}
