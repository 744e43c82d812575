using System.IO;
using System.Text;

namespace alvodor
{
    /// <summary>
    /// Text writer that writes every character to a stream and also copies it to an optional second
    /// writer.
    /// </summary>
    internal class mfqhb : System.IO.TextWriter
    {
        private System.IO.StreamWriter helia;
        private System.IO.TextWriter fsnga;
        private System.Text.Encoding pljed;

        public override System.Text.Encoding Encoding
        {
            get { return this.pljed; }
        }

        /// <summary>
        /// writer may be null; the calls below then only write to the stream.
        /// </summary>
        public mfqhb(System.IO.Stream stream, System.Text.Encoding encoding, System.IO.TextWriter writer)
        {
            this.helia = new System.IO.StreamWriter(stream, encoding);
            this.pljed = encoding;
            this.fsnga = writer;
        }

        public override void Flush()
        {
            this.helia.Flush();
            if (this.fsnga != null)
                this.fsnga.Flush();
        }

        public override void Write(char value)
        {
            this.helia.Write(value);
            if (this.fsnga != null)
                this.fsnga.Write(value);
        }

        public override void Write(char[] buffer, int index, int count)
        {
            this.helia.Write(buffer, index, count);
            if (this.fsnga != null)
                this.fsnga.Write(buffer, index, count);
        }

        public override void Write(string value)
        {
            this.helia.Write(value);
            if (this.fsnga != null)
                this.fsnga.Write(value);
        }

        /// <summary>
        /// Closing also closes the given stream and the second writer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.helia.Close();
                if (this.fsnga != null)
                    this.fsnga.Close();
            }
        }
    }
}
