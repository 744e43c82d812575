namespace Rebex.Net
{
    using System;
    using System.IO;
    using Rebex.IO;

    // POP3-specific writable email stream implementation.
    internal class Pop3WritableStream : NH
    {
        // Underlying stream.
        private readonly Stream innerStream;

        // Amount of data written to the underlying stream.
        private long bytesWritten;

        // True if the connection was terminated by the server (i.e. the dot was matched).
        private bool terminated;

        // RETR: true if the termination sequence is in the stream,
        // false if it may or may not be in the stream.
        private bool terminatorInStream;

        // True if character combination "CR + LF" should be converted to a lone "LF" at the input.
        private bool convertCrLf;

        // True if the '.' at line beginning is immediately preceded by a line-break.
        private bool atLineStart = true;

        // Creates new instance of POP3-specific writable email stream.
        public Pop3WritableStream(Stream stream)
        {
            innerStream = stream;
        }

        // True if character combination "CR + LF" should be converted to a lone "LF" at the input.
        public bool ConvertCrLf
        {
            get { return convertCrLf; }
            set { convertCrLf = value; }
        }

        // Gets amount of data written to the email stream.
        public long BytesWritten
        {
            get { return bytesWritten; }
        }

        // True if the connection was terminated by the server (i.e. the dot was matched).
        public bool IsTerminated
        {
            get { return terminated; }
        }

        // RETR: true if the termination sequence is in the stream,
        // false if it may or may not be in the stream.
        public bool IsTerminatorInStream
        {
            get { return terminatorInStream; }
        }

        #region NSTREAMCLASS

        // Closes the stream and releases resources.
        protected override void ET()
        {
            base.ET();
            innerStream.Close();
        }

        #endregion

        // Resets the termination flag.
        public void ResetTermination()
        {
            terminated = false;
        }

        // Writes data to the stream.
        protected override void GC(byte[] buffer, int offset, int count, bool endOfLine)
        {
            // A write after termination means data kept coming after the marker.
            if (terminated)
                terminatorInStream = true;

            // replace CRLF with LF
            if (convertCrLf)
            {
                for (int i = 0; i < count; i++)
                {
                    // The recursive call writes the bytes before the CR as a complete line, so the
                    // stream appends CRLF itself; the CR is dropped and the LF that follows stays
                    // as the start of the rest.
                    if (buffer[offset + i] == 13)
                    {
                        this.GC(buffer, offset, i, true); // write the data so far
                        i++; // skip CR
                        offset += i; // advance to the next start index
                        count -= i; // shorten the buffer size by the number of bytes written
                        if (count == 0)
                            return; // nothing more to write
                        // Restarts the scan at the new offset; the loop increment brings i back to
                        // 0.
                        i = -1;
                    }
                }
            }

            // line starts with a dot - trim it
            if (atLineStart && count > 0 && buffer[offset] == '.')
            {
                // A lone dot at the start of a line is the end-of-data marker, so it is not
                // written and only the flags change.
                if (count == 1)
                {
                    // the entire chunk was a single '.'
                    terminated = true;
                    terminatorInStream = false;
                    atLineStart = endOfLine;
                    return;
                }

                // A leading dot followed by more bytes is an escaped dot, so only that first dot
                // is removed.
                offset++;
                count--;
            }

            // The next call starts a new line only if this chunk ended one, so dot removal applies
            // only to true line starts.
            atLineStart = endOfLine;
            innerStream.Write(buffer, offset, count);

            bytesWritten += (long)count;

            // write data line terminator
            if (endOfLine)
            {
                // The stream writes its own CRLF at line ends, so BytesWritten counts two more
                // bytes per line than the payload.
                innerStream.WriteByte(13);
                innerStream.WriteByte(10);
                bytesWritten += 2L;
            }
        }
    }
}
