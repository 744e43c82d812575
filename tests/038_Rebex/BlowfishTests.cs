using System;
using System.Linq;
using System.Security.Cryptography;
using przdo;
using Rebex.Security.Cryptography;
using Xunit;

namespace Tests.Part038;

public class BlowfishTests
{
	// Blowfish as rshtq makes it: the published all-zero known answer in ECB, then a CBC round trip with PKCS7 padding.
	[Fact]
	public void EncryptsTheKnownAnswerAndRoundTripsInCbc()
	{
		var cipher = new rshtq(SymmetricKeyAlgorithmId.Blowfish) { lmyhl = CipherMode.ECB, atppe = PaddingMode.None };
		cipher.ykccs(new byte[8]);
		byte[] block = cipher.flhlc().TransformFinalBlock(new byte[8], 0, 8);
		Assert.Equal("4EF997456198DD78", Convert.ToHexString(block));
		Assert.Equal(new byte[8], cipher.izeda().TransformFinalBlock(block, 0, 8));

		cipher.lmyhl = CipherMode.CBC;
		cipher.atppe = PaddingMode.PKCS7;
		cipher.ykccs(Enumerable.Range(1, 56).Select(i => (byte)i).ToArray());
		cipher.nnown(Enumerable.Range(1, 8).Select(i => (byte)i).ToArray());
		byte[] plain = Enumerable.Repeat((byte)0x5A, 20).ToArray();
		byte[] sealedData = cipher.flhlc().TransformFinalBlock(plain, 0, plain.Length);
		Assert.Equal(24, sealedData.Length);
		Assert.NotEqual(sealedData.Take(8), sealedData.Skip(8).Take(8));
		Assert.Equal(plain, cipher.izeda().TransformFinalBlock(sealedData, 0, sealedData.Length));
	}
}
