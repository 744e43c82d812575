/*
 * Holds a value as either text or raw bytes and converts to the other form on request. When the
 * caller gives no encoding, UTF-8 is used. When neither form is set, IsNull is true and the
 * conversions return an empty array or an empty string.
 */
using System.Text;
using Rebex;

namespace velmetor
{
	internal struct StringOrBytes
	{
		private readonly string text;

		private readonly byte[] bytes;

		public bool IsNull => text == null && bytes == null;

		public bool IsEmpty
		{
			get
			{
				// Text takes precedence; a null byte array also counts as empty.
				if (text != null)
				{
					return text.Length == 0;
				}
				return bytes == null || bytes.Length == 0;
			}
		}

		public string Text => text;

		public byte[] Bytes => bytes;

		public StringOrBytes(string value)
		{
			text = value;
			// Only one form is ever stored, so a null string here makes IsNull true.
			bytes = null;
		}

		public StringOrBytes(byte[] value)
		{
			text = null;
			bytes = value;
		}

		internal byte[] GetBytes(Encoding encoding)
		{
			if (bytes != null)
			{
				// Returns the stored array itself, so a caller that changes it changes this value.
				return bytes;
			}
			if (text == null)
			{
				return new byte[0];
			}
			return (encoding ?? EncodingTools.UTF8).GetBytes(text);
		}

		internal string GetString(Encoding encoding)
		{
			if (text != null)
			{
				return text;
			}
			if (bytes == null)
			{
				return string.Empty;
			}
			return EncodingTools.pdjag(encoding ?? EncodingTools.UTF8, bytes);
		}

		public override string ToString()
		{
			// Always decodes with the default UTF-8 when the value holds bytes.
			return GetString(null);
		}
	}
}
