namespace aymjo {
    using System;

    using size_t = System.Int32;

    /// <summary>
    /// Represents an OID filter item (certificate extension OID and its values).
    /// </summary>
    internal struct wldwl : System.IEquatable<wldwl> {
        /// <summary>
        /// Determines if this instance has been initialized using constructor.
        /// </summary>
        public bool vzqjy { get { return initialized; } }

        /// <summary>
        /// Gets the certificate extension OID.
        /// </summary>
        public lpinh<byte> alnxe { get { return extensionOid; } }

        /// <summary>
        /// Gets the certificate extension values.
        /// </summary>
        public lpinh<byte> yzpws { get { return extensionValues; } }

        /// <summary>
        /// An OID filter item whose OID and values must both be non-null; vzqjy is false only for a
        /// default-constructed value.
        /// </summary>
        public wldwl(lpinh<byte> certificateExtensionOid, lpinh<byte> certificateExtensionValues)
        {
            if (certificateExtensionOid == (lpinh<byte>)(byte[])null)
            {
                throw new ArgumentNullException("certificateExtensionOid");
            }

            if (certificateExtensionValues == (lpinh<byte>)(byte[])null)
            {
                throw new ArgumentNullException("certificateExtensionValues");
            }

            extensionOid = certificateExtensionOid;
            extensionValues = certificateExtensionValues;
            initialized = true;
        }

        #region IEquatable<wldwl>

        /// <summary>
        /// Returns true if this instance equals the specified value.
        /// </summary>
        public bool Equals(wldwl other)
        {
            return
                alnxe.Equals(other.alnxe) &&
                yzpws.Equals(other.yzpws);
        }

        #endregion

        #region Object

        /// <summary>
        /// Returns true if this instance equals the specified value.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (!(obj is wldwl)) return false;
            return Equals((wldwl)obj);
        }

        /// <summary>
        /// Returns the hash code of this instance.
        /// </summary>
        public override int GetHashCode()
        {
            // The unchecked block lets the multiply by 397 overflow instead of throwing.
            unchecked {
                return (alnxe.GetHashCode() * 397) ^ yzpws.GetHashCode();
            }
        }

        #endregion

        [iiher]
        private bool initialized;
        [iiher]
        private lpinh<byte> extensionOid;
        [iiher]
        private lpinh<byte> extensionValues;
    }
}
