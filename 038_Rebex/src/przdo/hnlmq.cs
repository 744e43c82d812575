/*
 * Describes one asymmetric key algorithm by its name, a CNG algorithm tag, a CNG algorithm name
 * and an AsymmetricKeyAlgorithmId. The constructor checks its inputs before storing them, so an
 * instance never holds an empty name or an undefined id. A second, generic tag is computed from
 * the given tag. ToString formats the name through roihn.ihwnc.
 */
using System;
using Rebex.Security.Cryptography;
using BCryptAsymmetricAlgorithmTag = Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmTag;
using BCryptAlgorithmName = Rebex.Security.Cryptography.Cng.BCryptAlgorithmName;

namespace przdo {
    internal class hnlmq {
        [xueel]
        private BCryptAlgorithmName xnxfr;
        /// <summary>
        /// Checks run in order (name, then algorithm name, then id), and nothing is assigned until
        /// all pass, so a failed check leaves no half-built object.
        /// </summary>
        public hnlmq(string name, BCryptAsymmetricAlgorithmTag algorithmTag, BCryptAlgorithmName algorithmName, AsymmetricKeyAlgorithmId algorithmId) {
            if (string.IsNullOrEmpty(name)) {
                throw new ArgumentException(bg.ck(21189));
            }
            // The BCryptAlgorithmName value is checked only when algorithmTag is zero, and then it must be one of two
            // allowed values.
            if (algorithmTag == 0) {
                if (!IsSupportedKind(algorithmName)) {
                    throw new ArgumentException(bg.ck(61949));
                }
            }
            // Enum.IsDefined rejects integers cast to AsymmetricKeyAlgorithmId that match no
            // declared member.
            if (!Enum.IsDefined(typeof(AsymmetricKeyAlgorithmId), algorithmId)) {
                throw new ArgumentException(bg.ck(61934));
            }
            lmuka = name;
            vvbew = algorithmTag;
            xnxfr = algorithmName;
            wnihq = algorithmId;
            // gigsw is always derived from algorithmTag and is never set on its own.
            gigsw = Rebex.Security.Cryptography.Asymmetric.ECCngHelper.ToGenericTag(algorithmTag);
        }
        /// <summary>
        /// Only Rsa or Dsa passes; any other algorithm name fails the check in the constructor.
        /// </summary>
        private static bool IsSupportedKind(BCryptAlgorithmName algorithmName) {
            return algorithmName.Equals(BCryptAlgorithmName.Rsa) || algorithmName.Equals(BCryptAlgorithmName.Dsa);
        }
        public string lmuka {
            get;
            private set;
        }
        public BCryptAsymmetricAlgorithmTag vvbew {
            get;
            private set;
        }
        public BCryptAsymmetricAlgorithmTag gigsw {
            get;
            private set;
        }
        /// <summary>
        /// Read-only view of the backing field xnxfr, which is set only in the constructor.
        /// </summary>
        public BCryptAlgorithmName vinut {
            get {
                return xnxfr;
            }
        }
        public AsymmetricKeyAlgorithmId wnihq {
            get;
            private set;
        }
        public override string ToString() {
            return roihn.ihwnc(bg.ck(61831), lmuka);
        }
    }
}
