using System;
using System.Linq;
using System.Security.Cryptography;
using tzguv;
using Xunit;

namespace Tests.Part038;

public class TwofishTests
{
	// The Twofish specification's known answer for a 256-bit key and an all-zero block; then a CBC round trip.
	[Fact]
	public void EncryptsTheKnownAnswerAndRoundTripsInCbc()
	{
		byte[] key = Convert.FromHexString("0123456789ABCDEFFEDCBA987654321000112233445566778899AABBCCDDEEFF");
		using var twofish = new TwofishManaged { Mode = CipherMode.ECB, Padding = PaddingMode.None };
		byte[] cipher = twofish.CreateEncryptor(key, null).TransformFinalBlock(new byte[16], 0, 16);
		Assert.Equal("37527BE0052334B89F0CFCCAE87CFA20", Convert.ToHexString(cipher));
		Assert.Equal(new byte[16], twofish.CreateDecryptor(key, null).TransformFinalBlock(cipher, 0, 16));

		twofish.Mode = CipherMode.CBC;
		twofish.Padding = PaddingMode.PKCS7;
		byte[] iv = Enumerable.Range(1, 16).Select(i => (byte)i).ToArray();
		byte[] plain = Enumerable.Repeat((byte)0x5A, 40).ToArray();
		byte[] sealedData = twofish.CreateEncryptor(key, iv).TransformFinalBlock(plain, 0, plain.Length);
		Assert.Equal(48, sealedData.Length);
		// Equal plaintext blocks give different cipher blocks only when they are chained.
		Assert.NotEqual(sealedData.Take(16), sealedData.Skip(16).Take(16));
		Assert.Equal(plain, twofish.CreateDecryptor(key, iv).TransformFinalBlock(sealedData, 0, sealedData.Length));
	}
}
