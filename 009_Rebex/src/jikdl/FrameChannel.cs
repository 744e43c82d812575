using System;

namespace jikdl {

    /// <summary>
    /// Base of a websocket channel reader or writer, with optional payload masking.
    /// </summary>
    internal class FrameChannel {

        private readonly byte[] mask;
        private int maskIndex;

        /// <summary>
        /// Initializes a new instance of the <see cref="FrameChannel"/> class.
        /// </summary>
        protected FrameChannel(bool masking) {
            // Only a masking channel gets a key buffer; a null buffer makes CopyMasked a plain
            // copy.
            this.mask = masking == true ? new byte[4] : null;
            this.maskIndex = 0;
        }

        /// <summary>
        /// Generates a new mask.
        /// </summary>
        /// <returns>The new masking key.</returns>
        protected uint GenerateMask() {
            // Generating a key only fills the buffer. If the channel was built without masking,
            // the buffer is null and cannot be filled.
            byte[] current = this.mask;
            Rebex.Security.Cryptography.CryptoHelper.GetRandomBytes(current);
            // Restarting the key index makes the first payload byte of the new frame use key byte
            // 0.
            this.maskIndex = 0;
            return (uint)pibut.deeru(this.mask, 0);
        }

        protected void CopyMasked(byte[] source, int sourceIndex, byte[] target, int targetIndex, int count) {
            byte[] current = this.mask;
            if (current == null) {
                Array.Copy(source, sourceIndex, target, targetIndex, count);
                return;
            }
            // The key index is carried across calls, so a payload copied in several pieces is
            // masked as one continuous stream.
            while (count-- > 0) {
                target[targetIndex] = (byte)(source[sourceIndex] ^ this.mask[this.maskIndex]);
                sourceIndex++;
                targetIndex++;
                // Wraps the index 0..3, the same as modulo 4 for the four-byte key.
                this.maskIndex = (this.maskIndex + 1) & 3;
            }
        }

    }
}
