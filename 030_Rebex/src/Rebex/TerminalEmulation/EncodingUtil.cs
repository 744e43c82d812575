using System.Text;

namespace Rebex.TerminalEmulation
{
	/// <summary>
	/// Tells how <see cref="Channel"/> decodes received bytes for an encoding. Written from its caller.
	/// </summary>
	internal static class EncodingUtil
	{
		/// <summary>
		/// UTF-8 is decoded inline; a single-byte encoding fills <paramref name="byteToChar"/> (256
		/// entries) with the character of each byte value; any other encoding uses its decoder.
		/// </summary>
		public static EncodingType GetEncodingType(Encoding encoding, char[] byteToChar)
		{
			if (encoding.CodePage == Encoding.UTF8.CodePage)
				return EncodingType.UTF8;

			if (!encoding.IsSingleByte || byteToChar.Length < 256)
				return EncodingType.Other;

			byte[] bytes = new byte[256];
			for (int i = 0; i < bytes.Length; i++)
				bytes[i] = (byte)i;
			encoding.GetChars(bytes, 0, bytes.Length, byteToChar, 0);
			return EncodingType.EightBit;
		}
	}
}
