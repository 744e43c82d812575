/*
 * A TextWriter that sends every character and string to a StreamWriter over the given stream and,
 * when one is supplied, also to a second TextWriter, so the output is mirrored.
 */
using System.IO;
using System.Text;

namespace alvodor
{
    internal class mfqhb : System.IO.TextWriter
    {
        private System.IO.StreamWriter writer;
        private System.IO.TextWriter additionalWriter;
        private System.Text.Encoding encoding;

        public override System.Text.Encoding Encoding
        {
            // Reports the encoding given to the constructor, which is also the encoding the
            // StreamWriter uses.
            get { return this.encoding; }
        }

        /// <summary>
        /// additionalWriter may be null; the calls below then only write to the stream.
        /// </summary>
        public mfqhb(System.IO.Stream stream, System.Text.Encoding encoding, System.IO.TextWriter additionalWriter)
        {
            this.writer = new System.IO.StreamWriter(stream, encoding);
            this.encoding = encoding;
            this.additionalWriter = additionalWriter;
        }

        /// <summary>
        /// Both targets are flushed, so the mirror holds everything written so far.
        /// </summary>
        public override void Flush()
        {
            this.writer.Flush();
            if (this.additionalWriter != null)
                this.additionalWriter.Flush();
        }

        /// <summary>
        /// The stream is written first, and the second writer then gets the same data.
        /// </summary>
        public override void Write(char value)
        {
            this.writer.Write(value);
            if (this.additionalWriter != null)
                this.additionalWriter.Write(value);
        }

        public override void Write(char[] buffer, int index, int count)
        {
            this.writer.Write(buffer, index, count);
            if (this.additionalWriter != null)
                this.additionalWriter.Write(buffer, index, count);
        }

        public override void Write(string value)
        {
            this.writer.Write(value);
            if (this.additionalWriter != null)
                this.additionalWriter.Write(value);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Closing the StreamWriter also closes the underlying stream, and the additional
                // writer is closed too, so neither may be used afterwards.
                this.writer.Close();
                if (this.additionalWriter != null)
                    this.additionalWriter.Close();
            }
        }
    }
}
