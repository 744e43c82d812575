/*
 * Parses a type-53 message, keeps its first string as banner text after replacing control
 * characters, and then reads and discards the second string.
 */
using System.Text;
using System.Security.Cryptography;
using System.Net.Sockets;

namespace lwble
{
	internal class oftrs : jcsgo
	{
		public string inkgj
		{
			get
			{
				return this.banner;
			}
		}

		public oftrs(byte[] buffer, int offset, int count, Encoding encoding)
		{
			vnyhb reader = new vnyhb(buffer, offset, count, encoding);
			byte messageType = reader.kutwd();
			if (messageType != 53)
			{
				throw new rngnp(pwevj.eaijo, jxerz.mnfno("vpin5gjkp{ggqr851Nwggv*4", messageType));
			}
			string text = reader.zexuh();
			StringBuilder stringBuilder = new StringBuilder();
			int i = 0;
			while (i < text.Length)
			{
				char c = text[i];
				// Every character below a space, and the DEL character, becomes a space, except
				// line feed; for example "a\tb\r\n" becomes "a b \n". Length is unchanged.
				if ((c < ' ' || c == '\u007f') && c != '\n')
				{
					stringBuilder.Append(' ');
				}
				else
				{
					stringBuilder.Append(c);
				}
				i++;
			}
			this.banner = stringBuilder.ToString();
			// The second string is consumed but not stored.
			reader.zexuh();
		}

		private string banner;
	}
}
