using System.IO;
using System.Text;

namespace przdo
{
	/// <summary>
	/// MemoryStream descendant that carries an encoding for string operations.
	/// </summary>
	class OverflowableStream : MemoryStream
	{
		/// <summary>
		/// The encoding is only stored; nothing in this type applies it to the data.
		/// </summary>
		private Encoding encoding;

		/// <summary>
		/// ctor.
		/// </summary>
		/// <param name="encoding">Encoding for all string operations.</param>
		public OverflowableStream(Encoding encoding)
		{
			this.encoding = encoding;
		}

		/// <summary>
		/// Gets or sets encoding used to read and write strings.
		/// </summary>
		/// <value>The encoding.</value>
		public Encoding Encoding
		{
			get { return encoding; }
			set { encoding = value; }
		}
	}
}
