using System;
using System.Linq;

namespace alvodor
{
    /// <summary>
    /// Output stream to transform binary data into base64 encoding.
    /// </summary>
    internal class mshxz : zkvnu
    {
        /// <summary>
        /// 768 input bytes encode to exactly 1024 base64 characters, so a full block always fits
        /// the output buffer.
        /// </summary>
        private const int zbiyo = 1024;
        private const int fckkp = 768;

        private readonly lcxpt idbtx = new lcxpt();

        private readonly byte[] bahlb = new byte[zbiyo];
        private readonly byte[] ohtyy = new byte[fckkp];

        /// <summary>
        /// Number of bytes held in ohtyy waiting for more input; always below 768 between calls.
        /// </summary>
        private int xrhzl = 0;

        // ==============================================================================================================

        /// <summary>
        /// Gets a value indicating whether the current stream supports writing.
        /// </summary>
        public override bool CanWrite
        {
            get { return !idbtx.pyref && base.CanWrite; }
        }

        /// <summary>
        /// When overridden in a derived class, writes a sequence of bytes to the current stream and advances the current position within this stream by the number of bytes written.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            if (idbtx.pyref)
                throw new System.InvalidOperationException("Already completed.");

            if (count == 0)
                return;

            // remained data?
            if (this.xrhzl > 0)
            {
                // fill the pending block with new input data to process as much as possible.
                int block = Math.Min(this.ohtyy.Length - this.xrhzl, count);
                Array.Copy(buffer, offset, this.ohtyy, this.xrhzl, block);

                // update state to complete block taken from common data.
                this.xrhzl += block;

                // block not completed yet
                if (this.xrhzl < this.ohtyy.Length)
                    return;

                // adjust common buffer
                offset += block;
                count -= block;

                // transform whole block
                int n = this.rrsrm(this.ohtyy, 0, this.xrhzl);
                base.Write(this.bahlb, 0, n);

                this.xrhzl = 0; // mark the buffer is free again
            }

            while (count > 0)
            {
                // while there is enough new data, the many blocks of new data can be transformed directly as long as they fit optimal buffer
                if (count >= fckkp)
                {
                    int n = this.rrsrm(buffer, offset, fckkp);
                    base.Write(this.bahlb, 0, n);

                    // move to next portion
                    offset += fckkp;
                    count -= fckkp;

                    // loop back to check whether there is next block
                    continue;
                }

                // if there is a block of common size (not exceeding optimal block length), process it in one step
                if (count % 3 == 0)
                {
                    int n = rrsrm(buffer, offset, count);
                    base.Write(this.bahlb, 0, n);
                    return;
                }

                // copy the rest of input data to separate buffer awaiting more data for following call or completion.
                Array.Copy(buffer, offset, ohtyy, xrhzl, count);
                this.xrhzl += count;
                return; // all data processed
            }
        }

        // transform a block to base64 characters
        private int rrsrm(byte[] buffer, int offset, int length)
        {
            // execute convertion
            string str = System.Convert.ToBase64String(buffer, offset, length);

            // ASCII chars only are produced
            return Rebex.EncodingTools.ASCII.GetBytes(str, 0, str.Length, this.bahlb, 0);             
        }

        private int jgaei(byte[] buffer, int offset, int length)
        {
            return rrsrm(buffer, offset, length);
        }

        // ==============================================================================================================

        /// <summary>
        /// Finishes the conversion stream. No more data are allowed to be written.
        /// </summary>
        public void akhnq() // trailing padding completes the transmission
        {
            // Only the first call finishes the stream; a second call throws.
            if (!idbtx.ifxak())
                throw new System.InvalidOperationException("Already completed.");

            // check whether there are trailing data left, if so, flush 'em with padding char
            if (xrhzl > 0)
            {
                // The last partial block is the only place where '=' padding can be written.
                int n = this.jgaei(this.ohtyy, 0, this.xrhzl);
                base.Write(this.bahlb, 0, n);
            }

            // Rewinds so the encoded data can be read from the start.
            this.Position = 0;
        }

        // ==============================================================================================================
    }

}
