/*
 * Reads a stream to its end asynchronously into a growing list of pooled 4096-byte buffers, then
 * decodes the collected bytes as one string, in UTF-8 unless another encoding is given. Decoding
 * waits until all bytes are joined, so a multi-byte character split across buffers decodes
 * correctly. tuyoz records disposal, and jrcio is switched by ifxak when vtrst starts and by ynwak
 * when it ends. Buffers go back to the pool in Dispose when jrcio.omlcv holds, or else in the
 * finally block of vtrst.
 */
using System.IO;
using System.Text;

namespace alvodor
{
    /// <summary>
    /// Asynchronous reader that decodes stream data into a string.
    /// </summary>
    internal class vcglb : System.IDisposable
    {
        // buffer size
        private const int jkpgm = 4096;

        // ==============================================================================================================
        // --- private members ---

        private readonly System.Text.Encoding uhciq;
        private readonly lcxpt tuyoz;
        private readonly lcxpt jrcio;

        /// <summary>
        /// Buffers stay here between calls and are reused from index 0; sbkqh swaps the list to
        /// null when releasing them.
        /// </summary>
        private System.Collections.Generic.List<byte[]> ccomv;

        // ==============================================================================================================
        // --- constructors ---

        /// <summary>
        /// Initializes a new instance of the asynchronous reader.
        /// </summary>
        /// <param name="encoding">Character encoding to be used.</param>
        public vcglb(Encoding encoding = null)
        {
            this.uhciq = encoding ?? Rebex.EncodingTools.UTF8;
            this.ccomv = new System.Collections.Generic.List<byte[]>();
            this.tuyoz = new lcxpt();
            this.jrcio = new lcxpt();
        }

        private void rbwir()
        {
            // Checked on every loop pass, so disposal during a read stops it with
            // ObjectDisposedException at the next iteration.
            if (tuyoz.pyref)
                throw new System.ObjectDisposedException(this.GetType().Name);
        }

        /// <summary>
        /// Reads the stream to the end and decodes it into a string.
        /// </summary>
        /// <param name="stream">Input stream with encoded text data.</param>
        /// <returns>The decoded string.</returns>
        public async rfkjr<string> vtrst(System.IO.Stream stream)
        {
            int index = 0;
            int offset = 0;
            byte[] buffer = null;

            jrcio.ifxak();

            try
            {
                for (;;)
                {
                    rbwir();

                    // A new pooled buffer is taken only after all earlier ones are full.
                    if (index == ccomv.Count)
                        ccomv.Add(wovtv<byte>.darrl.almhp(jkpgm));

                    buffer = ccomv[index];

                    int result = await jplnd.jrubc(stream, buffer, offset, buffer.Length - offset).jspmz(false);
                    // A result of zero or less ends the read, and index and offset then mark the
                    // end of the data.
                    if (result <= 0)
                        break;

                    offset = offset + result;
                    // A full buffer moves reading to the next one. Example: with buffers of
                    // exactly 4096 bytes, 10000 bytes end at index 2, offset 1808.
                    if (offset >= buffer.Length)
                    {
                        offset = 0;
                        ++index;
                    }
                }

                return uwbbj(index, offset);
            }
            finally
            {
                jrcio.ynwak();

                // If Dispose ran during the read, the buffers are released here once the read is
                // over.
                if (tuyoz.pyref)
                    sbkqh();
            }
        }

        private string uwbbj(int buffindex, int buffcount)
        {
            // Data that fits in the first buffer is decoded in place, without copying.
            if (buffindex == 0)
            {
                return uhciq.GetString(ccomv[0], 0, buffcount);
            }

            long length = 0;

            int i = 0;
            while (i < buffindex)
            {
                // Every buffer before buffindex was filled to its full Length by the read loop, so
                // Length counts its bytes.
                length += (ccomv[i].Length);
                i++;
            }

            length += buffcount;
            if (length > System.Int32.MaxValue)
                throw new System.InvalidOperationException("Data too long.");

            byte[] source = wovtv<byte>.darrl.almhp((int)length);
            try
            {
                int dstOffset = 0;

                int j = 0;
                while (j < buffindex)
                {
                    System.Array.Copy(ccomv[j], 0, source, dstOffset, ccomv[j].Length);
                    dstOffset += (ccomv[j].Length);
                    j++;
                }

                if (buffcount > 0)
                {
                    System.Array.Copy(ccomv[buffindex], 0, source, dstOffset, buffcount);
                    dstOffset += (buffcount);
                }

                // Decoding stops at dstOffset, the number of bytes copied, whatever the size of
                // the pooled array.
                return uhciq.GetString(source, 0, dstOffset);
            }
            finally
            {
                wovtv<byte>.darrl.lfdya(source, true);
            }
        }

        private void sbkqh()
        {
            // return all buffers to allocator
            System.Collections.Generic.List<byte[]> buffers = System.Threading.Interlocked.Exchange(ref ccomv, null);
            if (buffers == null)
                return;

            for (int i = 0; i < buffers.Count; i++)
            {
                wovtv<byte>.darrl.lfdya(buffers[i], true);
            }

            buffers.Clear();
        }

        // ==============================================================================================================
        // --- IDisposable support ---

        /// <summary>
        /// Disposes all underlying buffers. Any ongoing operations will be aborted.
        /// </summary>
        public void Dispose()
        {
            if (!this.tuyoz.ifxak())
                return;

            if (jrcio.omlcv)
                sbkqh();
        }
    }
}
