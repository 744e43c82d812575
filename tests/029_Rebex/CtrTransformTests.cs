using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;
using Xunit;

namespace Tests.Part029;

public class CtrTransformTests
{
	// NIST SP 800-38A F.5.1 (CTR-AES128.Encrypt): the counter's low bytes run ...feff, ...ff00, so the
	// carry goes into the byte before; two calls go on from where the first one stopped
	[Fact]
	public void AesCounterModeGivesTheNistCiphertext()
	{
		byte[] key = Convert.FromHexString("2b7e151628aed2a6abf7158809cf4f3c");
		byte[] counter = Convert.FromHexString("f0f1f2f3f4f5f6f7f8f9fafbfcfdfeff");
		byte[] plain = Convert.FromHexString("6bc1bee22e409f96e93d7e117393172aae2d8a571e03ac9c9eb76fac45af8e5130c81c46a35ce411e5fbc1191a0a52eff69f2445df4f9b17ad2b417be66c3710");
		byte[] expected = Convert.FromHexString("874d6191b620e3261bef6864990db6ce9806f66b7970fdff8617187bb9fffdff5ae4df3edbd5d35e5b4f09020db03eab1e031dda2fbe03d1792170a0f3009cee");

		using var aes = Aes.Create();
		aes.Mode = CipherMode.ECB;
		aes.Padding = PaddingMode.None;
		using var ctr = new CtrTransform(aes.CreateEncryptor(key, null), counter);
		byte[] output = new byte[64];
		ctr.TransformBlock(plain, 0, 32, output, 0);
		ctr.TransformBlock(plain, 32, 32, output, 32);

		Assert.Equal(expected, output);
	}
}
