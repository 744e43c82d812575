/*
 * Holds a certificate extension OID and its values as two byte sequences, with value equality over
 * both. Only the two-argument constructor sets the validity flag, so a default instance reports
 * IsValid as false and has neither sequence set.
 */
using System;

namespace idwzl
{
    internal struct OidFilter : IEquatable<OidFilter>
    {
        [oasrs] private bool isValid;
        [oasrs] private supgy<byte> oid;
        [oasrs] private supgy<byte> values;

        /// <summary>
        /// Initializes a new instance of the <see cref="OidFilter"/> struct.
        /// </summary>
        /// <param name="certificateExtensionOid"></param>
        /// <param name="certificateExtensionValues"></param>
        public OidFilter(supgy<byte> certificateExtensionOid, supgy<byte> certificateExtensionValues)
        {
            this = default(OidFilter);

            if (certificateExtensionOid == null) throw new ArgumentNullException(nameof(certificateExtensionOid));
            if (certificateExtensionValues == null) throw new ArgumentNullException(nameof(certificateExtensionValues));

            this.oid = certificateExtensionOid;
            this.values = certificateExtensionValues;

            isValid = true;
        }

        /// <summary> Gets a value indicating whether this value is a valid filter. </summary>
        public bool IsValid => isValid;

        public supgy<byte> CertificateExtensionOid => oid;

        public supgy<byte> CertificateExtensionValues => values;

        #region IEquatable implementation
        /// <summary>
        /// Equality compares only the OID and values sequences. The validity flag plays no part in
        /// it.
        /// </summary>
        public bool Equals(OidFilter other) => CertificateExtensionOid.Equals((other.CertificateExtensionOid)) && CertificateExtensionValues.Equals((other.CertificateExtensionValues));
        

        #endregion


        public override bool Equals(object obj) => !ReferenceEquals(null, obj) && obj is OidFilter filter && Equals(filter);


        public override int GetHashCode()
        {
            unchecked
            {
                // unchecked lets the multiply by 397 wrap instead of throwing in a checked build.
                // This mixes the OID hash before the XOR with the values hash.
                return (CertificateExtensionOid.GetHashCode() * 397) ^ CertificateExtensionValues.GetHashCode();
            }
        }
    }
}
