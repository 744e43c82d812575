using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace niwbg
{
    /// <summary>
    /// A private key used for authentication.
    /// </summary>
    internal class lxwcu
    {
        /// <summary>
        /// The two constructors set ecc and key as opposites, so exactly one of lljyd and revvw is
        /// true.
        /// </summary>
        private bool ecc;
        private AsymmetricKeyAlgorithmId alg;
        private gwnjl curve;
        private vnuvp size;
        private bool key;

        /// <summary>
        /// Indicates whether the key is represented by elliptic curve Q and Weierstrass equation coefficients.
        /// <para><c>true</c> if elliptic curve, otherwise <c>false</c>.</para>
        /// </summary>
        public bool lljyd
        {
            get => ecc;
            private set => ecc = value;
        }

        /// <summary>
        /// Gets the private key algorithm.
        /// </summary>
        public AsymmetricKeyAlgorithmId vingl
        {
            get => alg;
            private set => alg = value;
        }

        /// <summary>
        /// Gets the elliptic curve parameters.
        /// </summary>
        public gwnjl bheuc
        {
            get => curve;
            private set => curve = value;
        }

        /// <summary>
        /// Gets the private key size.
        /// </summary>
        public vnuvp pqaax
        {
            get => size;
            private set => size = value;
        }

        /// <summary>
        /// Indicates whether key size is represented by an integer value.
        /// <para><c>true</c> if key size is represented by an integer value, otherwise <c>false</c>.</para>
        /// </summary>
        public bool revvw
        {
            get => key;
            private set => key = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="lxwcu"/> class representing an asymmetric (not elliptic curve) key.
        /// </summary>
        /// <param name="asymmetricKeyAlgorithmId">The key algorithm value.</param>
        /// <param name="keySize">The key size.</param>
        public lxwcu(AsymmetricKeyAlgorithmId asymmetricKeyAlgorithmId, vnuvp keySize)
        {
            // The curve is left at its default here; callers should read bheuc only when lljyd is
            // true.
            this.alg = asymmetricKeyAlgorithmId;
            this.size = keySize;

            // Marks pqaax as the meaningful size field for this non-curve key.
            this.key = true;
            this.ecc = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="lxwcu"/> class representing an elliptic curve key.
        /// </summary>
        /// <param name="asymmetricKeyAlgorithmId">The key algorithm value.</param>
        /// <param name="ellipticCurve">The elliptic curve.</param>
        public lxwcu(AsymmetricKeyAlgorithmId asymmetricKeyAlgorithmId, gwnjl ellipticCurve)
        {
            // The size is left at its default here; callers should read pqaax only when revvw is
            // true.
            this.alg = asymmetricKeyAlgorithmId;
            this.curve = ellipticCurve;

            this.ecc = true;
            this.key = false;
        }
    }
}
