using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using przdo;
using Rebex.Security.Cryptography;
using Xunit;

namespace Tests.Part038;

public class SymmetricCipherTests
{
	private static byte[] Bytes(int count) => Enumerable.Range(1, count).Select(i => (byte)i).ToArray();

	private static byte[] Encrypt(rshtq cipher, byte[] data) => cipher.flhlc().TransformFinalBlock(data, 0, data.Length);

	// The factory's platform arms: AES and 3DES in CBC agree with .NET's, DES and RC2 give the published known answers.
	[Fact]
	public void BlockCiphersAgreeWithThePlatformAndTheKnownAnswers()
	{
		byte[] plain = Bytes(40);
		var aes = new rshtq(SymmetricKeyAlgorithmId.AES);
		aes.ykccs(Bytes(32));
		aes.nnown(Bytes(16));
		using var platformAes = Aes.Create();
		platformAes.Key = Bytes(32);
		byte[] sealedData = Encrypt(aes, plain);
		Assert.Equal(platformAes.EncryptCbc(plain, Bytes(16)), sealedData);
		Assert.Equal(plain, aes.izeda().TransformFinalBlock(sealedData, 0, sealedData.Length));

		var tripleDes = new rshtq(SymmetricKeyAlgorithmId.TripleDES);
		tripleDes.ykccs(Bytes(24));
		tripleDes.nnown(Bytes(8));
		using var platformTripleDes = TripleDES.Create();
		platformTripleDes.Key = Bytes(24);
		Assert.Equal(platformTripleDes.EncryptCbc(plain, Bytes(8)), Encrypt(tripleDes, plain));

		var des = new rshtq(SymmetricKeyAlgorithmId.DES) { lmyhl = CipherMode.ECB, atppe = PaddingMode.None };
		des.ykccs(Convert.FromHexString("133457799BBCDFF1"));
		Assert.Equal("85E813540F0AB405", Convert.ToHexString(Encrypt(des, Convert.FromHexString("0123456789ABCDEF"))));

		// RFC 2268: a 64-bit key with 64 effective bits
		var rc2 = new rshtq(SymmetricKeyAlgorithmId.ArcTwo) { lmyhl = CipherMode.ECB, atppe = PaddingMode.None };
		rc2.ykccs(Convert.FromHexString("FFFFFFFFFFFFFFFF"));
		Assert.Equal("278B27E42E2F0D49", Convert.ToHexString(Encrypt(rc2, Convert.FromHexString("FFFFFFFFFFFFFFFF"))));
	}

	// CBC needs an IV of one block; ECB takes none.
	[Fact]
	public void ChainingModesCheckTheIv()
	{
		var cbc = new rshtq(SymmetricKeyAlgorithmId.AES);
		cbc.yvhth();
		Assert.Throws<CryptographicException>(() => cbc.flhlc());
		cbc.nnown(Bytes(8));
		Assert.Throws<CryptographicException>(() => cbc.flhlc());
		cbc.ltwft();
		Assert.Equal(16, cbc.fqajk().Length);
		Assert.Equal(Bytes(20), cbc.izeda().TransformFinalBlock(Encrypt(cbc, Bytes(20)), 0, 32));

		var ecb = new rshtq(SymmetricKeyAlgorithmId.AES) { lmyhl = CipherMode.ECB };
		ecb.yvhth();
		ecb.nnown(Bytes(16));
		Assert.Throws<CryptographicException>(() => ecb.flhlc());
	}

	// ArcFour (a stream cipher: no mode, no IV) with a three-byte key, the common known answer.
	[Fact]
	public void ArcFourGivesTheKnownAnswer()
	{
		var arcFour = new rshtq(SymmetricKeyAlgorithmId.ArcFour);
		arcFour.ykccs(Encoding.ASCII.GetBytes("Key"));
		byte[] sealedData = Encrypt(arcFour, Encoding.ASCII.GetBytes("Plaintext"));
		Assert.Equal("BBF316E8D940AF0AD3", Convert.ToHexString(sealedData));
		Assert.Equal("Plaintext", Encoding.ASCII.GetString(arcFour.izeda().TransformFinalBlock(sealedData, 0, sealedData.Length)));
	}
}
