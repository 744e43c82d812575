/*
 * Holds a content type, an encryption algorithm and the encrypted content, and reads or writes
 * them as one structure. Building from a ktqdy takes that object's own yygcf through lkluy, so
 * this object and the ktqdy hold the same content object. Reading fills fields by child index and
 * requires only the type and algorithm. The content is optional and is left out when writing if it
 * is null.
 */
using System.Security.Cryptography;

namespace przdo {
    internal class slbgi : xhzls {
        private gqlkt contentType;

        private ltose encryptionAlgorithm;

        private yygcf encryptedContent;

        public slbgi() {
        }

        public slbgi(ktqdy contentInfo, ltose algorithm) {
            contentType = new gqlkt(contentInfo.xygmt);
            encryptedContent = contentInfo.lkluy();
            encryptionAlgorithm = algorithm;
        }

        /// <summary>
        /// Type and algorithm references are shared with the copy; only the content goes through
        /// wkklv.
        /// </summary>
        public slbgi okfep() {
            return new slbgi() {
                contentType = contentType,
                encryptionAlgorithm = encryptionAlgorithm,
                encryptedContent = encryptedContent.wkklv()};
        }

        public gqlkt qahsa { get {
                return contentType;
            }
        }

        public ltose dkhhp { get {
                return encryptionAlgorithm;
            }
        }

        internal yygcf dodla() {
            return encryptedContent;
        }
        void xhzls.egoam(ydwri type, bool constructed, int index) {
            fcgca.jkthr(ydwri.ghauf, type, constructed);
        }
        xhzls xhzls.rledk(ydwri type, bool constructed, int index) {
            if (index == 0) {
                contentType = new gqlkt();
                return contentType;
            }
            if (index == 1) {
                encryptionAlgorithm = new ltose();
                return encryptionAlgorithm;
            }
            // Index 65536 is read through an hvhvh wrapper with ydwri.nkxnm, while xshbp writes
            // the content through vhktx inside an hvhvh with ydwri.ghauf.
            if (index == 65536) {
                encryptedContent = new yygcf();
                return new hvhvh(encryptedContent, 0, ydwri.nkxnm);
            }
            return null;
        }
        void xhzls.vszwr(byte[] buffer, int offset, int count) {
        }
        void xhzls.qqtyr() {
            if (contentType == null) {
                throw new System.Security.Cryptography.CryptographicException(bg.ck(11272));
            }
            if (encryptionAlgorithm == null) {
                throw new System.Security.Cryptography.CryptographicException(bg.ck(11474));
            }
        }
        void xhzls.xshbp(qiytt writer) {
            if (encryptedContent == null) {
                writer.upmga(new xhzls[] {
                    contentType,
                    encryptionAlgorithm});
                return;
            }
            writer.upmga(new xhzls[] {
                contentType,
                encryptionAlgorithm,
                new hvhvh(new vhktx(encryptedContent), 0, ydwri.ghauf)});
        }

        /// <summary>
        /// Delegates to the algorithm, so call it only after a constructor or reading has set one.
        /// </summary>
        internal rshtq ojwon() {
            return encryptionAlgorithm.nanfk();
        }
    }
}
