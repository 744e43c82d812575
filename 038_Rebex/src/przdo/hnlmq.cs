using System;
using Rebex.Security.Cryptography;
using qowod = Rebex.Security.Cryptography.Cng.BCryptAsymmetricAlgorithmTag;
using hcjgi = Rebex.Security.Cryptography.Cng.BCryptAlgorithmName;

namespace przdo {
    internal class hnlmq {
        [xueel]
        private hcjgi xnxfr;
        /// <summary>
        /// Describes an algorithm by name, kind and id. The name must be non-empty, and the id must
        /// be a defined enum value.
        /// </summary>
        public hnlmq(string name, qowod algorithmTag, hcjgi algorithmName, AsymmetricKeyAlgorithmId algorithmId) {
            if (string.IsNullOrEmpty(name)) {
                throw new ArgumentException(bg.ck(21189));
            }
            // The hcjgi value is checked only when algorithmTag is zero, and then it must be one of two
            // allowed values.
            if (algorithmTag == 0) {
                if (!IsSupportedKind(algorithmName)) {
                    throw new ArgumentException(bg.ck(61949));
                }
            }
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
        private static bool IsSupportedKind(hcjgi algorithmName) {
            return algorithmName.Equals(hcjgi.Rsa) || algorithmName.Equals(hcjgi.Dsa);
        }
        public string lmuka {
            get;
            private set;
        }
        public qowod vvbew {
            get;
            private set;
        }
        public qowod gigsw {
            get;
            private set;
        }
        public hcjgi vinut {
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
