/*
 * Holds a content type and optional content, written as one structure with the content wrapped in
 * wvjhr. When built from a ktqdy, detached mode keeps only the type, and a null ktqdy falls back
 * to a default type with no content. Reading requires the type and treats the content as optional.
 */
using System.Security.Cryptography;

namespace przdo {
    internal class xudsv : xhzls {
        private gqlkt contentType;

        private yygcf content;

        public xudsv() {
        }

        public xudsv(ktqdy contentInfo, bool detached) {
            if (contentInfo == null) {
                contentType = new gqlkt(bg.ck(11363));
            } else {
                contentType = new gqlkt(contentInfo.xygmt);
                if (!detached) {
                    // lkluy hands over the ktqdy's own yygcf and clears its cached array, so the
                    // two objects share content.
                    content = contentInfo.lkluy();
                }
            }
        }

        public gqlkt hgwua { get {
                return contentType;
            }
        }

        public yygcf iuejv() {
            return content;
        }

        public void hrkow(yygcf value) {
            content = value;
        }

        /// <summary>
        /// The copy shares the gqlkt reference and runs wkklv on the content only when content
        /// exists, so a detached value stays detached.
        /// </summary>
        public xudsv fpxcu() {
            xudsv clone = new xudsv();
            clone.contentType = contentType;
            if (content != null) {
                clone.content = content.wkklv();
            }
            return clone;
        }
        void xhzls.egoam(ydwri type, bool constructed, int index) {
            fcgca.jkthr(ydwri.ghauf, type, constructed);
        }
        xhzls xhzls.rledk(ydwri type, bool constructed, int index) {
            switch (index) {
                case 0: {
                        contentType = new gqlkt();
                        return contentType;
                    }
                case 65536: {
                        content = new yygcf();
                        return new wvjhr(content, 0);
                    }
                default: {
                        return null;
                    }
            }
        }
        void xhzls.vszwr(byte[] buffer, int offset, int count) {
        }
        void xhzls.qqtyr() {
            if (contentType == null) {
                throw new System.Security.Cryptography.CryptographicException(bg.ck(11272));
            }
        }
        void xhzls.xshbp(qiytt writer) {
            // Null content, as in detached mode, writes only the type.
            if (content == null) {
                writer.upmga(new xhzls[] {
                    contentType});
                return;
            }
            writer.upmga(new xhzls[] {
                contentType,
                new wvjhr(content, 0)});
        }
    }
}
