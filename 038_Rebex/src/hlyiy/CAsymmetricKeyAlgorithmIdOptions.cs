namespace hlyiy
{
    /// <summary>
    /// Provides the AsymmetricKeyAlgorithmId and other optional properties used to describe the public/private key.
    /// </summary>
    /// <remarks>
    /// This is an extension of AsymmetricKeyAlgorithmId original enum.
    /// If algorithm identifier does not support specifying other options, this class behaves exactly as an enum and any
    /// additional properties are set to their default values (null).
    /// </remarks>
    internal class CAsymmetricKeyAlgorithmIdOptions
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CAsymmetricKeyAlgorithmIdOptions"/> class.
        /// </summary>
        public CAsymmetricKeyAlgorithmIdOptions()
        {
            // Empty string rather than null keeps ToString output readable; CurveIsSet and
            // UsesDefaultParameters treat null and empty alike.
            Curve = string.Empty;
            KeySizeInBits = null;
        }

        /// <summary>
        /// Gets the AsymmetricKeyAlgorithmId enumeration value.
        /// </summary>
        /// <value>
        /// An <see cref="Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId"/> value.
        /// </value>
        public Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId AlgorithmId { get; set; }

        /// <summary>
        /// Specifies the elliptic curve.
        /// </summary>
        /// <value>
        /// Name of the elliptic curve.
        /// </value>
        public string Curve { get; set; }

        /// <summary>
        /// Specifies the key size.
        /// </summary>
        /// <value>
        /// Size in bits of the key.
        /// </value>
        public int? KeySizeInBits { get; set; }

        /// <summary>
        /// Gets a value indicating whether the curve is set.
        /// </summary>
        /// <value>
        /// <b>true</b> if the curve is set; otherwise, <b>false</b>.
        /// </value>
        public bool CurveIsSet => !string.IsNullOrEmpty(Curve);

        /// <summary>
        /// Determines whether neither a curve nor a positive key size is specified.
        /// </summary>
        /// <returns>
        /// <b>true</b> if no curve is set and the key size is missing or not positive; otherwise <b>false</b>.
        /// </returns>
        public bool UsesDefaultParameters()
        {
            // A curve takes precedence: once a non-empty curve is set, the key size is ignored and
            // defaults never apply, even if the size is zero or negative.
            if (string.IsNullOrEmpty(Curve))
            {
                if (!KeySizeInBits.HasValue)
                {
                    return true;
                }

                // Zero or negative sizes count as unspecified, so a size of 0 behaves like no size
                // at all; only a value of 1 or more selects explicit parameters.
                return KeySizeInBits.GetValueOrDefault() <= 0;
            }

            return false;
        }

        /// <inheritdoc cref="System.Object.ToString"/>
        public override string ToString()
        {
            // A null KeySizeInBits or empty Curve formats as an empty field, for example
            // "AlgorithmId: ..., Curve: , KeySizeInBits: ".
            return string.Format("AlgorithmId: {0}, Curve: {1}, KeySizeInBits: {2}", AlgorithmId, Curve, KeySizeInBits);
        }
    }
}
