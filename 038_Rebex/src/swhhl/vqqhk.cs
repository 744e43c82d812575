/*
 * Holds either a string or a byte array and converts to the other form on demand, using UTF-8 when
 * no encoding is given.
 */
namespace swhhl
{
	internal struct vqqhk
	{
		private readonly string? text;
		private readonly byte[]? bytes;

		/// <summary>
		/// A default instance holds neither, so it counts as both unset and empty.
		/// </summary>
		public bool xhwma => text == null && bytes == null;
		public bool gfmke => text != null ? text.Length == 0 : bytes == null || bytes.Length == 0;

		public string? skabz => text;
		public byte[]? popwv => bytes;

		public vqqhk(string value)
		{
			text = value;
			bytes = null;
		}
		public vqqhk(byte[] value)
		{
			text = null;
			bytes = value;
		}

		internal byte[] bmbjw(System.Text.Encoding? encoding)
		{
			// The stored array itself is returned, so changes made by the caller show through this
			// value.
			if (bytes != null)
				return bytes;

			if (text == null)
				return new byte[0];

			return (encoding ?? Rebex.EncodingTools.UTF8).GetBytes(text);
		}

		internal string xcvlc(System.Text.Encoding? encoding)
		{
			if (text != null)
				return text;

			if (bytes == null)
				return string.Empty;

			return (encoding ?? Rebex.EncodingTools.UTF8).GetString(bytes);
		}

		public override string ToString() => xcvlc(null);
	}
}
