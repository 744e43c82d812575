/*
 * Holds an algorithm id, a curve name and an optional key size as mutable settings, with checks
 * for whether a curve or any size is set.
 */
using Rebex.Security.Cryptography;

namespace vepfh {
    internal class QueryKeyStringParameters {
        AsymmetricKeyAlgorithmId algorithmId;
        string curve;
        int? keySizeInBits;

        /// <summary>
        /// A new instance has an empty curve and no key size, so IsEmpty returns true, while
        /// algorithmId keeps its default value.
        /// </summary>
        public QueryKeyStringParameters() {
            curve = string.Empty;
            keySizeInBits = null;
        }

        public AsymmetricKeyAlgorithmId AlgorithmId {
            get {
                return algorithmId;
            }
            set {
                algorithmId = value;
            }
        }

        public string Curve {
            get {
                return curve;
            }
            set {
                curve = value;
            }
        }

        public int? KeySizeInBits {
            get {
                return keySizeInBits;
            }
            set {
                keySizeInBits = value;
            }
        }

        /// <summary>
        /// Null and empty strings both count as no curve.
        /// </summary>
        public bool HasCurve {
            get {
                return !string.IsNullOrEmpty(Curve);
            }
        }

        /// <summary>
        /// A zero or negative size counts as unset, like null, so Curve "" with KeySizeInBits 0
        /// gives true; AlgorithmId is not checked.
        /// </summary>
        public bool IsEmpty() {
            return string.IsNullOrEmpty(Curve) && (KeySizeInBits == null || KeySizeInBits <= 0);
        }

        public override string ToString() {
            return lopjf.tzwuw("AlgorithmId: {0}, Curve: {1}, KeySizeInBits: {2}", AlgorithmId, Curve, KeySizeInBits);
        }
    }
}
