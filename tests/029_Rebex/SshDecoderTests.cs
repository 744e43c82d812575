using System;
using System.Security.Cryptography;
using przdo;
using Xunit;

namespace Tests.Part029;

public class SshDecoderTests
{
	// HMAC-SHA256 as the decoder's MAC.
	private sealed class HmacSha256 : lhecm
	{
		private readonly IncrementalHash hash;
		public HmacSha256(byte[] key) { hash = IncrementalHash.CreateHMAC(HashAlgorithmName.SHA256, key); }
		public int HashSize => 256;
		public void cltej(byte[] data, int offset, int count) => hash.AppendData(data, offset, count);
		public byte[] vgfke() => hash.GetHashAndReset();
		public void gimdd() => hash.GetHashAndReset();
		public void Dispose() => hash.Dispose();
	}

	[Fact]
	public void PacketsCompressedByTheEncoderAreInflatedBackByTheDecoder()
	{
		byte[] key = new byte[16], iv = new byte[16], macKey = new byte[32];
		using var aes = Aes.Create();
		aes.Mode = CipherMode.CBC;
		aes.Padding = PaddingMode.None;

		// both sides start from the plain codec, as after the first key exchange, with zlib level 6
		var encoder = new SshCipherEncoder(new SshPlainCodec(), new HmacSha256(macKey), aes.CreateEncryptor(key, iv), CipherMode.CBC, 6);
		var decoder = new SshCipherDecoder(new SshPlainCodec(), new HmacSha256(macKey), aes.CreateDecryptor(key, iv), CipherMode.CBC, true);
		encoder.EnableCompression();
		decoder.EnableCompression();

		var random = new Random(7);
		for (int packet = 0; packet < 2; packet++)
		{
			// 10000 bytes outgrow the decoder's first buffer; the second packet is inflated with the
			// window the first one left
			byte[] payload = new byte[10000];
			for (int i = 0; i < payload.Length; i++)
				payload[i] = (byte)"abcdefgh"[random.Next(8)];

			byte[] wire = new byte[20000];
			int written = encoder.WritePacket(payload, payload.Length, wire);
			Assert.True(written < payload.Length);

			decoder.DecryptFirstBlock(wire, 0, 16);
			Assert.Equal(written, decoder.ReadHeader(wire, 0, 16));
			int length = decoder.ReadPacket(new ArraySegment<byte>(wire, 0, written), out byte[] result);

			Assert.Equal(payload, result[..length]);
		}
	}
}
