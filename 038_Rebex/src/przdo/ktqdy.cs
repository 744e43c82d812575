/*
 * Pairs a content type identifier with content held in a yygcf, accepting a byte array, an
 * existing yygcf or a ChunkedMemoryStream. Constructors without a type use the same default
 * identifier. The content can be copied out as an array, written to a stream or handed to internal
 * callers. A cached array backs the obsolete sbngf property, and the members that expose the live
 * content clear that cache, so the next sbngf read calls fyldo again.
 */
using System;
using System.IO;
using ChunkedMemoryStream = idwzl.ChunkedMemoryStream;

namespace przdo {
    public class ktqdy {
        private readonly dyuiq contentType;
        private readonly yygcf content;

        /// <summary>
        /// Filled lazily by sbngf; null means it has never been read or was cleared.
        /// </summary>
        private byte[] cachedContent;
        public ktqdy(byte[] data) : this(new dyuiq(bg.ck(11363)), data) {
        }

        public ktqdy(dyuiq type, byte[] data) {
            if (type == null) {
                throw new System.ArgumentNullException(bg.ck(11284));
            }
            if (data == null) {
                throw new System.ArgumentNullException(bg.ck(11264));
            }
            contentType = type;
            content = new yygcf(data);
        }
        internal ktqdy(dyuiq type, yygcf data) {
            if (type == null) {
                throw new System.ArgumentNullException(bg.ck(11284));
            }
            if (data == null) {
                throw new System.ArgumentNullException(bg.ck(11264));
            }
            contentType = type;
            content = data;
        }
        internal ktqdy(ChunkedMemoryStream data) {
            contentType = new dyuiq(bg.ck(11363));
            content = new yygcf(data);
        }
        internal ktqdy() {
            contentType = new dyuiq(bg.ck(11363));
            content = new yygcf(new byte[0]);
        }

        public dyuiq xygmt { get {
                return contentType;
            }
        }
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        [System.Obsolete("This property has been deprecated. Use ToArray() method instead.", false)]
        public byte[] sbngf { get {
                byte[] cached = cachedContent;
                if (cached == null) {
                    cachedContent = content.fyldo();
                }
                return cachedContent;
            }
        }

        /// <summary>
        /// Unlike sbngf, this calls fyldo on every call and leaves the cache alone.
        /// </summary>
        public byte[] zagvb() {
            return content.fyldo();
        }

        public void omixq(System.IO.Stream output) {
            content.zaiio(output);
        }

        internal idwzl.cvvhw<byte> yvhrh() {
            // Clearing first matters because the caller may change the content through the
            // returned object, which would leave a cached array out of date.
            cachedContent = null;
            return content.eayev();
        }

        internal yygcf lkluy() {
            cachedContent = null;
            return content;
        }

        internal void zaipa(System.Action<byte[], int> action) {
            cachedContent = null;
            content.acgay(action);
        }

        public System.IO.Stream tejmu() {
            cachedContent = null;
            return content.dwzat();
        }
    }
}
