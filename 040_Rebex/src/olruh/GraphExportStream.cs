/*
 * Base64-encodes whatever is written and stores the ASCII text in the underlying stream this class
 * derives from. Input is encoded in 768-byte blocks. A tail that is not a multiple of three bytes
 * waits in a pending buffer until more data arrives or Complete is called. Complete encodes the
 * remainder with padding and rewinds Position to zero so the text can be read back, after which
 * writes throw.
 */
using System;
using Rebex;
using Rebex.Net;
using qnjee.csrte.gwpve;

namespace olruh {
    internal class GraphExportStream : bngex {
        private const int EncodedBufferSize = 1024;
        /// <summary>
        /// 768 is a multiple of three and encodes to exactly 1024 Base64 characters, which fills
        /// the encoded buffer with no padding.
        /// </summary>
        private const int BlockSize = 768;

        public override bool CanWrite {
            get { return !completed.bulsg && base.CanWrite; }
        }

        public override void Write(byte[] buffer, int offset, int count) {
            if (completed.bulsg) {
                throw new InvalidOperationException("Already completed.");
            }
            if (count == 0) {
                return;
            }

            // Pending bytes are topped up to a full block first, which keeps the output aligned to
            // three-byte groups. For example, 2 pending bytes plus a 1000-byte write copies 766
            // bytes, encodes one block, and continues with the remaining 234.
            if (pendingLength > 0) {
                var copied = Math.Min(pending.Length - pendingLength, count);
                Array.Copy(buffer, offset, pending, pendingLength, copied);
                pendingLength += copied;
                if (pendingLength < pending.Length) {
                    return;
                }

                offset += copied;
                count -= copied;
                var encodedLength = Encode(pending, 0, pendingLength);
                base.Write(encoded, 0, encodedLength);
                pendingLength = 0;
            }

            while (count > 0) {
                if (count >= BlockSize) {
                    var encodedLength = Encode(buffer, offset, BlockSize);
                    base.Write(encoded, 0, encodedLength);
                    offset += BlockSize;
                    count -= BlockSize;
                    continue;
                }

                // A tail made of whole three-byte groups encodes without padding and can be
                // flushed now. Any other tail has to wait, because padding in the middle would
                // break the concatenated Base64 text.
                if (count % 3 == 0) {
                    var encodedLength = Encode(buffer, offset, count);
                    base.Write(encoded, 0, encodedLength);
                    return;
                }

                // pendingLength is zero here, because a non-empty pending buffer either returned
                // above or was flushed.
                Array.Copy(buffer, offset, pending, pendingLength, count);
                pendingLength += count;
                return;
            }
        }

        private int Encode(byte[] data, int offset, int count) {
            var text = Convert.ToBase64String(data, offset, count);
            return EncodingTools.ASCII.GetBytes(text, 0, text.Length, encoded, 0);
        }

        private int EncodeFinal(byte[] data, int offset, int count) {
            return Encode(data, offset, count);
        }

        public void Complete() {
            // A second call finds the flag already set and throws.
            if (!completed.zdnou()) {
                throw new InvalidOperationException("Already completed.");
            }
            if (pendingLength > 0) {
                var encodedLength = EncodeFinal(pending, 0, pendingLength);
                base.Write(encoded, 0, encodedLength);
            }
            Position = 0;
        }

        private readonly cdodc completed = new cdodc();
        private readonly byte[] encoded = new byte[EncodedBufferSize];
        private readonly byte[] pending = new byte[BlockSize];
        private int pendingLength;
    }

}
