// Written from its caller (tmphu.ExportRsaParameters): brings RSA parameters to the lengths a key blob takes.
using System;
using System.Security.Cryptography;

namespace przdo
{
	internal static class leybf
	{
		/// <summary>
		/// Drops the leading zero bytes that a signed encoding leaves in front of the modulus and the
		/// exponent, so that the modulus length gives the key size (256 bytes for 2048 bits).
		/// </summary>
		internal static void emyvq(ref RSAParameters parameters)
		{
			parameters.Modulus = TrimLeadingZeros(parameters.Modulus);
			parameters.Exponent = TrimLeadingZeros(parameters.Exponent);
		}

		private static byte[] TrimLeadingZeros(byte[] value)
		{
			if (value == null)
				return null;
			int start = 0;
			while (start < value.Length - 1 && value[start] == 0)
				start++;
			if (start == 0)
				return value;
			byte[] result = new byte[value.Length - start];
			Array.Copy(value, start, result, 0, result.Length);
			return result;
		}
	}
}
