/*
 * Holds the choices for generating an asymmetric key: an algorithm id, an optional curve name and
 * an optional key size, with checks for whether a curve was given or the default size applies.
 */
namespace Rebex.Security.Cryptography.Internal {
    using Rebex.Security.Cryptography;

    internal class KeyGenerationParameters {
        public KeyGenerationParameters() {
            // Curve starts empty, so HasCurve and UsesDefaultKeySize treat a new instance as
            // having no curve.
            this.Curve = string.Empty;
            this.KeySizeInBits = null;
        }

        private AsymmetricKeyAlgorithmId algorithmId;

        public AsymmetricKeyAlgorithmId AlgorithmId {
            get { return this.algorithmId; }
            set { this.algorithmId = value; }
        }

        private string curve;

        public string Curve {
            get { return this.curve; }
            set { this.curve = value; }
        }

        private int? keySizeInBits;

        public int? KeySizeInBits {
            get { return this.keySizeInBits; }
            set { this.keySizeInBits = value; }
        }

        public bool HasCurve {
            get { return !string.IsNullOrEmpty(this.Curve); }
        }

        /// <summary>
        /// Any curve makes this false; otherwise null or non-positive sizes count as default, e.g.
        /// 0 gives true and 2048 gives false.
        /// </summary>
        public bool UsesDefaultKeySize() {
            if (!string.IsNullOrEmpty(this.Curve))
                return false;
            return this.KeySizeInBits == null || this.KeySizeInBits <= 0;
        }

        public override string ToString() {
            // A null KeySizeInBits formats as empty text.
            return string.Format("AlgorithmId: {0}, Curve: {1}, KeySizeInBits: {2}", this.AlgorithmId, this.Curve, this.KeySizeInBits);
        }
    }
}
