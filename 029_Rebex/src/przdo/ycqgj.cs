using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace przdo
{
	/// <summary>
	/// Base class for opaque TLS messages.
	/// </summary>
	internal abstract class ycqgj : uzhry
	{
		/// <summary>
		/// Raw extension block: a series of entries, each a 16-bit type, a 16-bit length and that
		/// many bytes of data.
		/// </summary>
		protected byte[] junaf;

		public ycqgj(HandshakeType type)
		  : base(type)
		{
		}

		/// <summary>
		/// Returns a byte array that holds all content of the opaque message.
		/// </summary>
		/// <returns>A byte array holding all content of the opaque message.</returns>
		public byte[] jdizq => junaf;

		public grzng<byte> vozez()
		{
			grzng<byte> result = rhvpl(ixrec.zjscs);
			if (result.kmqvk)
			{
				return result;
			}
			// The list holds a 2-byte length followed by 2-byte entries, so its total length must
			// be even.
			if ((result.jccfr & 1) != 0)
			{
				throw new rgezs((qgxwh)50, gp.he(54064));
			}
			// The stated length plus its own 2 bytes must equal the data size exactly; e.g. 00 04
			// followed by four bytes gives 6.
			if ((result[0] << 8) + result[1] + 2 != result.jccfr)
			{
				throw new rgezs((qgxwh)50, gp.he(54064));
			}
			return result;
		}

		public grzng<byte> rhvpl(ixrec type, bool includeLength = false)
		{
			byte[] array = junaf;
			if (array == null)
			{
				return grzng<byte>.twjjx;
			}
			snwfy reader = new snwfy(junaf);
			// Stops when fewer than two bytes remain, so a single trailing byte is ignored instead
			// of being read as a type.
			int end = reader.graen - 1;
			while (reader.lmsgk < end)
			{
				ushort num = reader.xhwzi();
				grzng<byte> result = grzng<byte>.twjjx;
				if (includeLength)
				{
					result = bijxv.jlcli<byte>(reader.naoop(2));
					// Rewinds so that the length is read again below; the copy is only kept to
					// prefix the returned data.
					reader.lmsgk -= 2;
				}
				int num2 = reader.xhwzi();
				if (num == (ushort)type)
				{
					byte[] array2 = reader.naoop(num2);
					byte[] array3 = array2;
					if (includeLength)
					{
						grzng<byte> obj = bijxv.jlcli<byte>(array3);
						return (obj).zskiv(result);
					}
					return (grzng<byte>)array3;
				}
				// Skips the data of entries whose type does not match; the first matching entry
				// wins.
				reader.nkhnp(num2);
			}
			return grzng<byte>.twjjx;
		}
	}
}
