using Rebex.Security.Cryptography;

namespace ggjsa
{
    /// <summary>
    /// Contains parameters for cryptographic key generation.
    /// </summary>
    internal class KeyGenerationParameters
    {
        public KeyGenerationParameters()
        {
            // Curve starts empty rather than null, so HasCurve and IsUnspecified begin in the same
            // no-curve state; setting it to null later is also read as no curve.
            Curve = string.Empty;
            KeySizeInBits = null;
        }

        /// <summary>
        /// Gets or sets an identification of the public key cryptographic algorithm.
        /// </summary>
        public AsymmetricKeyAlgorithmId AlgorithmId
        {
            get { return algorithmId; }
            set { algorithmId = value; }
        }

        private AsymmetricKeyAlgorithmId algorithmId;


        /// <summary>
        /// Gets or sets a string representation of the elliptic curve used by the Elliptic Curve Cryptography (ECC) algorithms.
        /// </summary>
        public string Curve
        {
            get { return curve; }
            set { curve = value; }
        }

        private string curve;


        /// <summary>
        /// Gets or sets the key size in bits.
        /// </summary>
        public int? KeySizeInBits
        {
            get { return keySizeInBits; }
            set { keySizeInBits = value; }
        }

        private int? keySizeInBits;


        /// <summary>
        /// Returns a value indicating whether the curve string is not <c>null</c> or an empty string ("").
        /// </summary>
        public bool HasCurve
        {
            // A curve of only whitespace counts as set, because only null and "" are excluded.
            get { return !string.IsNullOrEmpty( Curve ); }
        }

        /// <summary>
        /// Determines whether neither a curve nor a positive key size is specified.
        /// </summary>
        /// <returns><c>true</c> if no curve and no positive key size is set, <c>false</c> otherwise.</returns>
        public bool IsUnspecified()
        {
            // A non-empty curve makes the parameters specified whatever the key size holds, even a
            // null or negative size.
            if ( !string.IsNullOrEmpty( Curve ) )
            {
                return false;
            }

            if ( KeySizeInBits == null )
            {
                return true;
            }

            // A null key size counts as unspecified, and so does zero or a negative one, so a
            // KeySizeInBits of 0 or -1 is treated the same as leaving it unset.
            return KeySizeInBits <= 0;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>String representation of the current object.</returns>
        public override string ToString()
        {
            return zrimz.dfpdd( "AlgorithmId: {0}, Curve: {1}, KeySizeInBits: {2}", AlgorithmId, Curve, KeySizeInBits );
        }
    }
}
