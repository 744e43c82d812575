using System;
using System.Security.Cryptography;
using Rebex.Net;
using Rebex.Security.Certificates;
using Xunit;

namespace Tests.Part029;

public class SshFingerprintTests
{
	private static readonly byte[] Key = { 0, 0, 0, 7, 115, 115, 104, 45, 114, 115, 97, 1, 2, 3 };

	[Fact]
	public void FingerprintsAreTheKeyHashAsColonHexOrUnpaddedBase64()
	{
		var fingerprint = SshFingerprint.FromBytes(Key);

		Assert.Equal(BitConverter.ToString(MD5.HashData(Key)).ToLowerInvariant().Replace('-', ':'), fingerprint.ToString(SignatureHashAlgorithm.MD5));
		Assert.Equal(Convert.ToBase64String(SHA256.HashData(Key)).TrimEnd('='), fingerprint.ToString());
	}

	[Fact]
	public void FromBase64RejectsTextThatIsNotBase64()
	{
		Assert.Throws<ArgumentException>(() => SshFingerprint.FromBase64("not base64!"));
	}
}
