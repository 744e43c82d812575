using System;
using System.Linq;
using System.Security.Cryptography;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Xunit;

namespace Tests.Part029;

public class SshKeyDerivationTests
{
	private static byte[] Sha256(params byte[][] parts) => SHA256.HashData(parts.SelectMany(p => p).ToArray());

	// RFC 4253 7.2: K1 = HASH(K || H || X || session_id), K2 = HASH(K || H || K1), K as an mpint;
	// 40 bytes of a SHA-256 derivation take all of K1 and the start of K2 (a re-key: session_id is not H)
	[Fact]
	public void KeysAreDerivedFromTheSecretExchangeHashLetterAndSessionId()
	{
		byte[] secret = { 0x00, 0x9c, 0x41, 0x07, 0x55 };
		byte[] h = Enumerable.Range(1, 32).Select(i => (byte)i).ToArray();
		byte[] sessionId = Enumerable.Range(100, 32).Select(i => (byte)i).ToArray();
		byte[] k = { 0, 0, 0, 5, 0x00, 0x9c, 0x41, 0x07, 0x55 };

		var deriver = new SshKeyMaterialDeriverRaw(HashingAlgorithmId.SHA256, secret);
		byte[] key = deriver.GetSecurityParametersDeriver(h, sessionId).DeriveKey('C', 40);

		byte[] k1 = Sha256(k, h, new[] { (byte)'C' }, sessionId);
		byte[] k2 = Sha256(k, h, k1);
		Assert.Equal(k1.Concat(k2.Take(8)).ToArray(), key);
	}
}
