using System;
using System.Security.Cryptography;
using System.Text;
using Rebex.Security.Cryptography;
using Xunit;

namespace Tests.Part038;

public class HashingAlgorithmTests
{
	[Fact]
	public void Sha256OfAbcIsTheStandardDigest()
	{
		byte[] hash = HashingAlgorithm.ComputeHash(HashingAlgorithmId.SHA256, Encoding.ASCII.GetBytes("abc"));

		Assert.Equal("BA7816BF8F01CFEA414140DE5DAE2223B00361A396177A9CB410FF61F20015AD", Convert.ToHexString(hash));
	}

	[Fact]
	public void HmacModeUsesTheKeyAndNeedsOne()
	{
		var hashing = new HashingAlgorithm(HashingAlgorithmId.SHA256);
		hashing.KeyMode = HashingAlgorithmKeyMode.HMAC;
		Assert.ThrowsAny<Exception>(() => hashing.CreateTransform());

		hashing.SetKey(Encoding.ASCII.GetBytes("Jefe"));
		byte[] mac = hashing.ComputeHash(Encoding.ASCII.GetBytes("what do ya want for nothing?"));

		// RFC 4231, test case 2
		Assert.Equal("5BDCC146BF60754E6A042426089575C75A003F089D2739839DEC58B964EC3843", Convert.ToHexString(mac));
	}

	// MD5SHA1 (TLS 1.0's signature hash): the MD5 digest followed by the SHA-1 digest, over data fed in two parts.
	[Fact]
	public void Md5Sha1JoinsBothDigests()
	{
		byte[] data = Encoding.ASCII.GetBytes("The quick brown fox jumps over the lazy dog");
		using var md5Sha1 = new tzguv.MD5SHA1();
		md5Sha1.TransformBlock(data, 0, 10, null, 0);
		md5Sha1.TransformFinalBlock(data, 10, data.Length - 10);

		Assert.Equal(Convert.ToHexString(MD5.HashData(data)) + Convert.ToHexString(SHA1.HashData(data)), Convert.ToHexString(md5Sha1.Hash));
	}
}
