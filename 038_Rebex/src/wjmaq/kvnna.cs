// Written from its callers (wjmaq.ChaCha20, idwzl.Poly1305Base, Poly1305Managed): buffer argument checks.
using System;

namespace wjmaq
{
	internal static class kvnna
	{
		public static void fxqpe(byte[] buffer, string bufferName, int offset, string offsetName, int count, string countName)
		{
			if (buffer == null)
			{
				throw new ArgumentNullException(bufferName);
			}
			if (offset < 0 || offset > buffer.Length)
			{
				throw new ArgumentOutOfRangeException(offsetName);
			}
			if (count < 0 || count > buffer.Length - offset)
			{
				throw new ArgumentOutOfRangeException(countName);
			}
		}

		public static void qgwci(byte[] buffer, int offset, int count)
		{
			fxqpe(buffer, "buffer", offset, "offset", count, "count");
		}

		public static void yjvlh(byte[] output, int offset, int count)
		{
			fxqpe(output, "output", offset, "offset", count, "count");
		}
	}
}
