using Rebex.Net;
using System;

namespace mytju
{
    /// <summary>
    /// A certificate extension filter which is used to filter which certificate can be sent depending on its extensions.
    /// </summary>
    internal struct CertificateExtensionFilter : IEquatable<CertificateExtensionFilter>
    {
        /// <summary>
        /// The extension OID.
        /// </summary>
        public txedd<byte> ExtensionOid
        {
            get
            {
                return this.extensionOid;
            }
        }

        /// <summary>
        /// Expected value of the extension.
        /// </summary>
        public txedd<byte> ExtensionValues
        {
            get
            {
                return this.extensionValues;
            }
        }

        /// <summary>
        /// Whether instance is properly initialized.
        /// </summary>
        /// <returns>True if is properly initialized; otherwise false.</returns>
        public bool IsInitialized
        {
            get
            {
                return this.isInitialized;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CertificateExtensionFilter"/> struct.
        /// </summary>
        /// <param name="certificateExtensionOid">The extension OID.</param>
        /// <param name="certificateExtensionValues">Expected value of the extension.</param>
        public CertificateExtensionFilter(txedd<byte> certificateExtensionOid, txedd<byte> certificateExtensionValues)
        {
            // These are null checks on txedd values. Empty byte sequences are allowed for both the
            // OID and its values.
            if (certificateExtensionOid == null)
            {
                throw new ArgumentNullException(fs.gh(52591));
            }
            if (certificateExtensionValues == null)
            {
                throw new ArgumentNullException(fs.gh(52487));
            }
            this.extensionOid = certificateExtensionOid;
            this.extensionValues = certificateExtensionValues;
            this.isInitialized = true;
        }

        public bool Equals(CertificateExtensionFilter other)
        {
            // Both parts count, and the OID goes first in the hash, so swapping them changes the
            // hash.
            return this.ExtensionOid.Equals(other.ExtensionOid) && this.ExtensionValues.Equals(other.ExtensionValues);
        }

        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj is CertificateExtensionFilter)
            {
                return this.Equals((CertificateExtensionFilter)obj);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return (this.ExtensionOid.GetHashCode() * 397) ^ this.ExtensionValues.GetHashCode();
        }

        /// <summary>
        /// Whether instance is properly initialized.
        /// </summary>
        [wbgkc]
        private bool isInitialized;

        /// <summary>
        /// The extension OID.
        /// </summary>
        [wbgkc]
        private txedd<byte> extensionOid;

        /// <summary>
        /// Expected value of the extension.
        /// </summary>
        [wbgkc]
        private txedd<byte> extensionValues;
    }
}
