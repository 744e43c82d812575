using System.IO;
using System.Text;

namespace swhhl
{
	/// <summary>
	/// A text writer that sends every write to the stream writer and then, if one was given, to a
	/// second writer.
	/// </summary>
	internal class jkbxs : TextWriter
	{
		#region Members

		private StreamWriter writer;
		private TextWriter additionalWriter;
		private Encoding encoding;

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets <see cref="Encoding" /> in which output is written.
		/// </summary>
		public override Encoding Encoding
		{
			get { return this.encoding; }
		}

		#endregion

        #region Constructor

        public jkbxs(Stream stream, Encoding encoding, TextWriter additionalWriter) 
        {
			// The stream writer belongs to this object, so disposing it also closes the underlying
			// stream.
			this.writer = new StreamWriter(stream, encoding);
			this.encoding = encoding;
			this.additionalWriter = additionalWriter;
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Clears all buffers for the current writer and causes any buffered data to be written to the underlying device.
		/// </summary>
		public override void Flush()
		{
			this.writer.Flush();

			// The second writer is optional, so every member checks it for null before using it.
			if (this.additionalWriter != null)
				this.additionalWriter.Flush();
		}

		/// <summary>
		/// Writes a character to the text string or stream.
		/// </summary>
		/// <param name="value">The character to write to the text stream.</param>
		public override void Write(char value)
		{
			this.writer.Write(value);

			if (this.additionalWriter != null)
				this.additionalWriter.Write(value);
		}

		/// <summary>
		/// Writes a subarray of characters to the text string or stream.
		/// </summary>
		/// <param name="buffer">The character array to write data from.</param>
		/// <param name="index">The character position in the buffer at which to start retrieving data.</param>
		/// <param name="count">The number of characters to write.</param>
		public override void Write(char[] buffer, int index, int count)
		{
			this.writer.Write(buffer, index, count);

			if (this.additionalWriter != null)
				this.additionalWriter.Write(buffer, index, count);
		}

		/// <summary>
		/// Writes a string to the text string or stream.
		/// </summary>
		/// <param name="value">The string to write. If <paramref name="value" /> is null, nothing is written to the text stream. This string is automatically converted to the encoding of the current writer.</param>
		public override void Write(string value)
		{
			this.writer.Write(value);

			if (this.additionalWriter != null)
				this.additionalWriter.Write(value);
		}

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="T:System.IO.TextWriter" /> and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources. <c>false</c> to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			// Both writers are closed, including the one passed in, so the caller must not keep
			// using it after this.
			if (disposing)
			{
				this.writer.Close();
				if (this.additionalWriter != null)
					this.additionalWriter.Close();
			}
		}

		#endregion

	}
}
