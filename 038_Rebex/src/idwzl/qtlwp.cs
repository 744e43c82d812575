/*
 * Collects an asymmetric algorithm id, a curve name and a key size, and turns them into a
 * lowercase name string through zsdmo, which caches its first non-empty result.
 */
using Rebex.Security.Cryptography;

namespace idwzl {
    internal class qtlwp {
        private string cachedValue;
        private AsymmetricKeyAlgorithmId id;
        private string curve;
        private int? keySizeInBits;

        public qtlwp() {
            jimnl = string.Empty;
            yjvbn = null;
            cachedValue = null;
        }

        public AsymmetricKeyAlgorithmId pqmeq {
            get {
                return id;
            }

            set {
                id = value;
            }
        }

        public bool xmiup {
            get {
                return !string.IsNullOrEmpty(jimnl);
            }
        }

        public string jimnl {
            get {
                return curve;
            }

            set {
                curve = value;
            }
        }

        public int? yjvbn {
            get {
                return keySizeInBits;
            }

            set {
                keySizeInBits = value;
            }
        }

        public bool ifnsb() {
            if (string.IsNullOrEmpty(jimnl)) {
                // No curve and no positive key size means there is nothing to name, e.g. a null or
                // 0 size.
                return !yjvbn.HasValue || yjvbn <= 0;
            }

            return false;
        }

        public override string ToString() {
            return
                $"AlgorithmId: {pqmeq}, Curve: {jimnl}, KeySizeInBits: {yjvbn}";
        }

        public string zsdmo() {
            if (ifnsb()) {
                return string.Empty;
            }

            // Nothing here resets cachedValue, so the string reflects the property values at the
            // first non-empty call.
            if (cachedValue != null) {
                return cachedValue;
            }

            // A curve wins over the key size: an id that lowers to "ecdsa" with curve "nistp256"
            // gives "ecdsa-sha2-nistp256", and one that lowers to "rsa" with size 2048 and no
            // curve gives "rsa2048".
            cachedValue = xmiup
                            ? $"{pqmeq.ToString().ToLowerInvariant()}-sha2-{jimnl}"
                            : $"{pqmeq.ToString().ToLowerInvariant()}{yjvbn}";
            return cachedValue;
        }
    }
}
