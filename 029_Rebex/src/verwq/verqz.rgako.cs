namespace verwq
{
    using Rebex;

    /// <summary>
    /// Represents Additional Data for an AEAD algorithm.
    /// </summary>
    /// <remarks>
    /// <para>
    /// For encryption, this contains information that should be authenticated but not encrypted.
    /// For decryption, this contains information that needs to be authenticated.
    /// </para>
    /// </remarks>
    internal struct youzk : System.IEquatable<youzk>
    {
        [agyfr]
        private uqtlb<byte> data;

        /// <summary>
        /// Set only by the constructor, so a default-constructed instance stays uninitialized and
        /// fails the validity check.
        /// </summary>
        [agyfr] private bool initialized;

        /// <summary>Initializes a new instance of this structure.</summary>
        /// <param name="value">An array of bytes containing Additional Data for AEAD.</param>
        public youzk(uqtlb<byte> value)
        {
            // Additional data for an authenticated cipher must be exactly five bytes; any other
            // length is rejected here, so an initialized instance always holds five bytes.
            if (value.raekl != 5) throw new System.ArgumentException("value");
            data = value;
            initialized = true;
        }
        
        /// <summary>
        /// Gets a value indicating whether this <see cref="youzk"/> structure has been initialized.
        /// </summary>
        /// <value><c>true</c> if this <see cref="youzk"/> structure has been initialized; otherwise, <c>false</c>.</value>
        public bool tcpdn => initialized;

        /// <summary>Gets the additional data as an array of bytes.</summary>
        /// <value>An array of bytes containing AEAD Additional Data.</value>
        public uqtlb<byte> hnwfp
        {
            get { return data; }
        }

        /// <summary>Checks whether this instance is valid.</summary>
        public void oedst()
        {
            // Returns quietly for a constructed instance; a default instance is reported through
            // the helper call instead.
            if (tcpdn) return;
            llagh.sblin<youzk>();
        }

        /// <summary>Converts an instance of this structure to an array of bytes.</summary>
        /// <param name="AeadAdditionalData">An instance of this structure to convert.</param>
        /// <returns>An array of bytes containing AEAD Additional Data.</returns>
        /// <exception cref="System.InvalidOperationException">Thrown when this instance is not valid.</exception>
        public static implicit operator uqtlb<byte>(youzk AeadAdditionalData)
        {
            // Validity is checked before conversion, so a default instance can never be silently
            // turned into an empty or null buffer.
            AeadAdditionalData.oedst();
            return AeadAdditionalData.hnwfp;
        }

        /// <summary>Gets a value indicating whether the current structure and an other structure are equal.</summary>
        /// <param name="other">The structure to compare with the structure.</param>
        /// <returns><c>true</c> if the structures are equal; otherwise, <c>false</c>.</returns>
        public bool Equals(youzk other)
        {
            // Equality follows the buffer's own equality, so the initialized flag takes no part in
            // it.
            return data.Equals(other.data);
        }

        /// <summary>Gets a value indicating whether the current structure and a specified object are equal.</summary>
        /// <param name="obj">The object to compare with the structure.</param>
        /// <returns><c>true</c> if the structures are equal; otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            return obj is youzk && Equals((youzk) obj);
        }

        /// <summary>Gets the hash code for the current structure.</summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            // Hash uses only the buffer, consistent with the equality above.
            return data.GetHashCode() * 397;
        }
    }
}
