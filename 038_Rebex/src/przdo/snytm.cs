/*
 * Models the inner request body: a version, a subject name, a public key and an attribute set.
 * ydksk builds it directly, encodes it with qiytt.dznqq and signs those bytes, and it also
 * rebuilds it from saved bytes. Reading assigns fields by child index. qqtyr then requires the
 * version, subject and key to be present before running vipwm on the key and chehy on the
 * attributes.
 */
using System.Security.Cryptography;
using DistinguishedName = Rebex.Security.Certificates.DistinguishedName;

namespace przdo {
    internal class snytm : xhzls {
        private henaf version;

        private eofjd subject;

        private ltojo publicKey;
        private gjesq attributes = new gjesq();
        internal snytm() {
            // The version starts at 0 for newly built requests; reading replaces it with the
            // decoded value.
            version = new henaf(0);
        }
        public DistinguishedName fbulm { get {
                return subject.lurus;
            }
            // Setting null clears the subject; any other name is wrapped in eofjd, which stores
            // its ToArray bytes for writing.
            set {
                if (value == null) {
                    subject = null;
                    return;
                }
                subject = new eofjd(value);
            }
        }

        public gjesq ppcnk { get {
                return attributes;
            }
        }

        public ltojo zcmlc { get {
                return publicKey;
            }
            set {
                publicKey = value;
            }
        }
        void xhzls.egoam(ydwri type, bool constructed, int index) {
            fcgca.jkthr(ydwri.ghauf, type, constructed);
        }
        xhzls xhzls.rledk(ydwri type, bool constructed, int index) {
            switch (index) {
                case 0: {
                        version = new henaf();
                        return version;
                    }
                case 1: {
                        subject = new eofjd();
                        return subject;
                    }
                case 2: {
                        publicKey = new ltojo();
                        return publicKey;
                    }
                case 65536: {
                        return new hvhvh(attributes, 0, ydwri.pundl);
                    }
                default: {
                        return null;
                    }
            }
        }
        void xhzls.vszwr(byte[] buffer, int offset, int count) {
        }
        void xhzls.qqtyr() {
            henaf versionValue = version;
            // The loop body throws on its first pass, so this works as a plain null check.
            for (; versionValue == null; ) {
                throw new System.Security.Cryptography.CryptographicException(bg.ck(8495));
            }
            eofjd subjectValue = subject;
            for (; subjectValue == null; ) {
                throw new System.Security.Cryptography.CryptographicException(bg.ck(8702));
            }

            if (publicKey == null) {
                throw new System.Security.Cryptography.CryptographicException(bg.ck(8585));
            }

            publicKey.vipwm();
            attributes.chehy();
        }
        void xhzls.xshbp(qiytt writer) {
            // The attribute set is written only when it is non-empty; a request with 0 attributes
            // encodes just three children.
            if (attributes.Count == 0) {
                writer.upmga(new xhzls[] {
                    version,
                    subject,
                    publicKey});
                return;
            }
            writer.upmga(new xhzls[] {
                version,
                subject,
                publicKey,
                new hvhvh(attributes, 0, ydwri.pundl)});
        }
    }
}
