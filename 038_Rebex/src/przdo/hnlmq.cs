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
        public hnlmq(string p0, qowod p1, hcjgi p2, AsymmetricKeyAlgorithmId p3) {
            if (string.IsNullOrEmpty(p0)) {
                throw new ArgumentException(bg.ck(21189));
            }
            // The hcjgi value is checked only when p1 is zero, and then it must be one of two
            // allowed values.
            if (p1 == 0) {
                if (!IsSupportedKind(p2)) {
                    throw new ArgumentException(bg.ck(61949));
                }
            }
            if (!Enum.IsDefined(typeof(AsymmetricKeyAlgorithmId), p3)) {
                throw new ArgumentException(bg.ck(61934));
            }
            lmuka = p0;
            vvbew = p1;
            xnxfr = p2;
            wnihq = p3;
            // gigsw is always derived from p1 and is never set on its own.
            gigsw = Rebex.Security.Cryptography.Asymmetric.ECCngHelper.ToGenericTag(p1);
        }
        private static bool IsSupportedKind(hcjgi p0) {
            return p0.Equals(hcjgi.Rsa) || p0.Equals(hcjgi.Dsa);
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
