using System;
using System.Security.Cryptography;
using przdo;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Xunit;

namespace Tests.Part029;

public class SshPacketCodecTests
{
	private static readonly byte[] Key = new byte[16], Iv = new byte[16], MacKey = new byte[32];

	// HMAC-SHA256 as the program makes it for a packet codec
	private static lhecm Hmac()
	{
		var hash = new kudfu(HashingAlgorithmId.SHA256);
		hash.paeqs = HashingAlgorithmKeyMode.HMAC;
		hash.bivhf(MacKey);
		return hash.eqnbb();
	}

	private static (SshCipherEncoder, SshCipherDecoder) CbcCodecs(SshPacketCodec encoderBefore, SshPacketCodec decoderBefore)
	{
		var aes = Aes.Create();
		aes.Padding = PaddingMode.None;
		return (new SshCipherEncoder(encoderBefore, Hmac(), aes.CreateEncryptor(Key, Iv), CipherMode.CBC, null),
			new SshCipherDecoder(decoderBefore, Hmac(), aes.CreateDecryptor(Key, Iv), CipherMode.CBC, false));
	}

	private static byte[] Read(SshPacketCodec decoder, byte[] wire, ref int offset)
	{
		decoder.DecryptFirstBlock(wire, offset, decoder.BlockSize);
		int size = decoder.ReadHeader(wire, offset, decoder.BlockSize);
		int length = decoder.ReadPacket(new ArraySegment<byte>(wire, offset, size), out byte[] payload);
		offset += size;
		return payload[..length];
	}

	// a plain packet (before the first key exchange) read back; then the CBC codecs go on with the
	// plain codecs' sequence numbers, and the SSH_MSG_IGNORE written before a packet is a packet of
	// its own, with its own number in the MAC
	[Fact]
	public void IgnorePacketBeforeACbcPacketIsReadAsAPacketOfItsOwn()
	{
		byte[] payload = { 20, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20 };
		byte[] wire = new byte[256];
		int offset = 0;

		var plainOut = new SshPlainCodec();
		var plainIn = new SshPlainCodec();
		int written = plainOut.WritePacket(payload, payload.Length, wire);
		Assert.Equal(payload, Read(plainIn, wire, ref offset));
		Assert.Equal(written, offset);

		var (encoder, decoder) = CbcCodecs(plainOut, plainIn);
		encoder.EnableIgnorePacket();
		written = encoder.WritePacket(payload, payload.Length, wire);

		offset = 0;
		Assert.Equal(new byte[] { 2, 0, 0, 0, 0 }, Read(decoder, wire, ref offset));
		Assert.Equal(payload, Read(decoder, wire, ref offset));
		Assert.Equal(written, offset);
	}

	[Fact]
	public void PacketWithAChangedMacIsRefused()
	{
		var (encoder, decoder) = CbcCodecs(new SshPlainCodec(), new SshPlainCodec());
		byte[] wire = new byte[256];
		int written = encoder.WritePacket(new byte[] { 5, 0, 0, 0, 1, 65 }, 6, wire);
		wire[written - 1] ^= 1;

		decoder.DecryptFirstBlock(wire, 0, decoder.BlockSize);
		Assert.Equal(written, decoder.ReadHeader(wire, 0, decoder.BlockSize));
		Assert.Throws<SshException>(() => decoder.ReadPacket(new ArraySegment<byte>(wire, 0, written), out _));
	}
}
