/*
 * Holds one algorithm's name, canonical id, jbtce tag and asymmetric key algorithm id, checking
 * them in the constructor and deriving szuth from the canonical id through fploq.avbbd; nothing
 * changes them after construction.
 */
using System;

namespace idwzl {
    internal class eixew {
        [oasrs]
        private jbtce algorithmTag;

        public eixew(string name, jguca canonicalAlgorithmId, jbtce algorithmId,
            Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId asymmetricKeyAlgorithmId) {
            if (string.IsNullOrEmpty(name)) {
                throw new ArgumentException(nameof(name));
            }

            // A zero canonical id is accepted only when the tag is RSA or DSA; every other tag
            // needs a non-zero id.
            if (canonicalAlgorithmId == 0 && !IsRsaOrDsa(algorithmId)) {
                throw new ArgumentException("algorithmTag");
            }

            // Rejects numeric values that are not named members of the enum, such as an
            // out-of-range integer cast to it.
            if (!Enum.IsDefined(typeof(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId),
                asymmetricKeyAlgorithmId)) {
                throw new ArgumentException(nameof(asymmetricKeyAlgorithmId));
            }

            lfxqz = name;
            cufav = canonicalAlgorithmId;
            algorithmTag = algorithmId;
            hxqoc = asymmetricKeyAlgorithmId;
            szuth = fploq.avbbd(canonicalAlgorithmId);
        }

        /// <summary>
        /// Uses jbtce equality, which matches on the text form, so freshly built RSA or DSA values
        /// still match the shortcuts.
        /// </summary>
        private static bool IsRsaOrDsa(jbtce p) {
            return p.Equals(jbtce.eurtc) || p.Equals(jbtce.qwhgj);
        }

        public override string ToString() {
            return $"Name: {lfxqz}";
        }

        public string lfxqz { get; private set; }

        public jguca cufav { get; private set; }

        public jguca szuth { get; private set; }

        public jbtce wvxbj {
            get {
                return algorithmTag;
            }
        }

        /// <summary>
        /// Gets the asymmetric key algorithm identifier of this instance.
        /// </summary>
        /// <value>
        /// A <see cref="Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId" /> value.
        /// </value>
        public Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId hxqoc { get; private set; }
    }
}
