using System;
using System.Buffers.Binary;
using System.Security.Cryptography;
using Rebex.Security.Cryptography.Symmetric;
using Xunit;

namespace Tests.Part038;

public class ChaCha20Poly1305Tests
{
	// The RFC 8439 AEAD built from the library's ChaCha20 and Poly1305 must give .NET's ciphertext and tag.
	[Theory]
	[InlineData((int)ChaCha20ImplementationType.Managed)]
	[InlineData((int)ChaCha20ImplementationType.Unspecified)]
	public void ChaCha20AndPoly1305MatchTheAeadOfRfc8439(int implementation)
	{
		byte[] key = RandomNumberGenerator.GetBytes(32);
		byte[] nonce = RandomNumberGenerator.GetBytes(12);
		byte[] plain = RandomNumberGenerator.GetBytes(200);
		byte[] expected = new byte[plain.Length];
		byte[] expectedTag = new byte[16];
		using (var aead = new ChaCha20Poly1305(key))
		{
			aead.Encrypt(nonce, plain, expected, expectedTag);
		}

		byte[] polyKey = wjmaq.ChaCha20.CreatePoly1305Key(key, nonce, (ChaCha20ImplementationType)implementation);
		// A call ending inside a block drops the rest of it: the next call starts on a new block.
		byte[] cipher = new byte[plain.Length];
		using (var chaCha = wjmaq.ChaCha20.Create(key, nonce, 0, (ChaCha20ImplementationType)implementation))
		{
			chaCha.Transform(new byte[32], 0, 32, new byte[32], 0);
			chaCha.Transform(plain, 0, plain.Length, cipher, 0);
		}
		Assert.Equal(expected, cipher);

		byte[] macData = new byte[(cipher.Length + 15) / 16 * 16 + 16];
		cipher.CopyTo(macData, 0);
		BinaryPrimitives.WriteUInt64LittleEndian(macData.AsSpan(macData.Length - 8), (ulong)cipher.Length);
		using (var poly = idwzl.Poly1305Base.Create(polyKey))
		{
			poly.Process(macData, 0, 33);
			poly.Process(macData, 33, macData.Length - 33);
			Assert.Equal(expectedTag, poly.GetHash());
		}
	}
}
