using System;
using System.Linq;
using System.Text;
using Rebex.Security.Cryptography;
using tvxml;
using Xunit;

namespace Tests.Part020;

public class KnownAnswerTests
{
	private static byte[] Hex(string hex) => Convert.FromHexString(hex);

	// IEEE 1619 vector 2, and a 17-byte unit (ciphertext stealing) checked against OpenSSL's XTS.
	[Theory]
	[InlineData("11111111111111111111111111111111", "22222222222222222222222222222222", 0x3333333333L, "4444444444444444444444444444444444444444444444444444444444444444", "c454185e6a16936e39334038acef838bfb186fff7480adc4289382ecd6d394f0")]
	[InlineData("fffefdfcfbfaf9f8f7f6f5f4f3f2f1f0", "bfbebdbcbbbab9b8b7b6b5b4b3b2b1b0", 0x9a78563412L, "000102030405060708090a0b0c0d0e0f10", "641610679dcbf92e505c41333fb06c2a95")]
	public void XtsMatchesTheVectors(string dataKey, string tweakKey, long unit, string plain, string cipher)
	{
		using var xts = new XtsTransform(Hex(dataKey), Hex(tweakKey));
		byte[] input = Hex(plain), output = new byte[input.Length], back = new byte[input.Length];
		xts.EncryptUnit(unit, input, 0, input.Length, output, 0);
		Assert.Equal(cipher, Convert.ToHexString(output).ToLowerInvariant());
		xts.DecryptUnit(unit, output, 0, output.Length, back, 0);
		Assert.Equal(input, back);
	}

	[Fact]
	public void XtsRefusesAUnitShorterThanABlock()
	{
		using var xts = new XtsTransform(new byte[16], Enumerable.Repeat((byte)1, 16).ToArray());
		Assert.Throws<ArgumentException>(() => xts.Encrypt(new byte[16], new byte[15], 0, 15, new byte[15], 0));
	}

	// RFC 5869, test case 1.
	[Fact]
	public void HkdfMatchesRfc5869()
	{
		byte[] ikm = Enumerable.Repeat((byte)0x0b, 22).ToArray(), salt = Hex("000102030405060708090a0b0c"), info = Hex("f0f1f2f3f4f5f6f7f8f9");
		byte[] prk = HKDF.Extract(HashingAlgorithmId.SHA256, ikm, salt);
		Assert.Equal("077709362C2E32DF0DDC3F0DC47BBA6390B6C73BB50F9C3122EC844AD7C2B3E5", Convert.ToHexString(prk));
		const string okm = "3CB25F25FAACD57A90434F64D0362F2A2D2D0A90CF1A5A4C5DB02D56ECC4C5BF34007208D5B887185865";
		Assert.Equal(okm, Convert.ToHexString(HKDF.Expand(HashingAlgorithmId.SHA256, prk, 42, info)));
		Assert.Equal(okm, Convert.ToHexString(HKDF.DeriveKey(HashingAlgorithmId.SHA256, ikm, 42, salt, info)));
	}

	[Fact]
	public void HkdfRefusesTooLongAnOutputAndAShortKey()
	{
		Assert.Throws<ArgumentException>(() => HKDF.DeriveKey(HashingAlgorithmId.SHA256, new byte[] { 1 }, 255 * 32 + 1));
		Assert.Throws<ArgumentException>(() => HKDF.Expand(HashingAlgorithmId.SHA256, new byte[16], 10));
	}

	// RFC 7693 appendix A (BLAKE2b-512 of "abc"), and a keyed 32-byte digest checked against Python's hashlib.
	[Theory]
	[InlineData("", 64, "BA80A53F981C4D0D6A2797B69F12F6E94C212F14685AC4B74B12BB6FDBFFA2D17D87C5392AAB792DC252D5DE4533CC9518D38AA8DBF1925AB92386EDD4009923")]
	[InlineData("key", 32, "0330531D097355A3F72E80D55C1245CCF79F1704431C6E3887938320442C23C0")]
	public void Blake2bMatchesTheVectors(string key, int length, string expected)
	{
		var output = new byte[length];
		przdo.Blake2b.ComputeHash(Encoding.ASCII.GetBytes("abc"), Encoding.ASCII.GetBytes(key), output);
		Assert.Equal(expected, Convert.ToHexString(output));
	}
}
