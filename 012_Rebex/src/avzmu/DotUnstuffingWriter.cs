/*
 * Strips one leading dot from each line written through it and passes the rest to the wrapped
 * stream, adding CRLF after each line end and counting every byte sent. A chunk at line start that
 * is a lone dot is not written but sets TerminatorFound, and any chunk arriving while that flag is
 * set sets DataAfterTerminator.
 */
using System.IO;


namespace avzmu
{
    /// <summary>
    /// Writes message lines to a stream, removing leading-dot escaping and detecting the terminating line.
    /// </summary>
    internal class DotUnstuffingWriter : kubet
    {
        private readonly Stream stream;
        private long bytesWritten;
        private bool terminatorFound;
        private bool dataAfterTerminator;
        private bool splitOnCarriageReturn;

        public bool SplitOnCarriageReturn
        {
            get { return splitOnCarriageReturn; }
            set { splitOnCarriageReturn = value; }
        }

        private bool atLineStart = true;

        public DotUnstuffingWriter(Stream output) : base()
        {
            this.stream = output;
        }

        public long BytesWritten
        {
            get { return bytesWritten; }
        }

        public bool TerminatorFound
        {
            get { return terminatorFound; }
        }

        public bool DataAfterTerminator
        {
            get { return dataAfterTerminator; }
        }

        protected override void gdrgn()
        {
            base.gdrgn();
            // Closing also closes the wrapped stream.
            stream.Close();
        }

        public void ResetTerminator()
        {
            terminatorFound = false;
        }

        protected override void qoctp(byte[] buffer, int offset, int count, bool endOfLine)
        {
            // Checked before any processing, so even an empty chunk after the terminator is
            // flagged.
            if (terminatorFound)
            {
                dataAfterTerminator = true;
            }

            if (splitOnCarriageReturn)
            {
                for (int i = 0; i < count; i++)
                {
                    // Each CR ends a line: the bytes before it are written as a full line, the CR
                    // is dropped, and scanning restarts on the remainder; for "ab\rcd", "ab" goes
                    // out with CRLF and "cd" continues.
                    if (buffer[offset + i] == '\r')
                    {
                        qoctp(buffer, offset, i, true);
                        i++;
                        offset += i;
                        count -= i;
                        if (count == 0)
                        {
                            return;
                        }
                        i = -1;
                    }
                }
            }

            if (atLineStart && count > 0 && buffer[offset] == '.')
            {
                // A lone dot at line start is the terminator, so it is neither written nor
                // counted.
                if (count == 1)
                {
                    terminatorFound = true;
                    dataAfterTerminator = false;
                    atLineStart = endOfLine;
                    return;
                }

                offset++;
                count--;
            }

            // A chunk that does not end its line leaves the next chunk mid-line, so that chunk
            // keeps any leading dot.
            atLineStart = endOfLine;

            stream.Write(buffer, offset, count);
            bytesWritten += count;

            if (endOfLine)
            {
                stream.WriteByte((byte)'\r');
                stream.WriteByte((byte)'\n');
                bytesWritten += 2;
            }
        }
    }
}
