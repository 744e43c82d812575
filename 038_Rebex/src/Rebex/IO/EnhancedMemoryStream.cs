/*
 * Extends MemoryStream with an Encoding that the constructor sets and the property can later
 * replace; the value is stored as given, with no null check.
 */
using System.IO;
using System.Text;

namespace Rebex.IO
{
	internal class EnhancedMemoryStream : MemoryStream
	{
		public EnhancedMemoryStream(System.Text.Encoding encoding)
		{
			_encoding = encoding;
		}

		private Encoding _encoding;
		public Encoding Encoding
		{
			get
			{
				return this._encoding;
			}
			set
			{
				this._encoding = value;
			}
		}
	}
}
