using System;
using Rebex.Security.Cryptography.Hashing.Argon2;
using Xunit;

namespace Tests.Part038;

public class Argon2Tests
{
	private static byte[] Fill(int length, byte value)
	{
		var bytes = new byte[length];
		Array.Fill(bytes, value);
		return bytes;
	}

	// RFC 9106, section 5: password 32 x 01, secret 8 x 03, salt 16 x 02, associated data 12 x 04, t = 3, m = 32 KiB, p = 4.
	[Theory]
	[InlineData((int)ArgonType.Argon2d, "512B391B6F1162975371D30919734294F868E3BE3984F3C1A13A4DB9FABE4ACB")]
	[InlineData((int)ArgonType.Argon2i, "C814D9D1DC7F37AA13F0D77F2494BDA1C8DE6B016DD388D29952A4C4672B6CE8")]
	[InlineData((int)ArgonType.Argon2id, "0D640DF58D78766C08C037A34A8B53C9D01EF0452D75B65EB52520E96B01E659")]
	public void DerivedBytesMatchTheRfcVectors(int type, string expected)
	{
		var derive = new Argon2DeriveBytes(new Argon2Configuration((ArgonType)type, 32, 3, 4), Fill(32, 1), Fill(8, 3), Fill(16, 2), Fill(12, 4));

		Assert.Equal(expected, Convert.ToHexString(derive.GetBytes(32)));
	}

	// Outputs longer than one BLAKE2b digest (PuTTY v3 keys take 80 bytes) are chained; reference from libargon2.
	[Fact]
	public void LongOutputIsChainedAsTheReference()
	{
		var derive = new Argon2DeriveBytes(new Argon2Configuration(ArgonType.Argon2id, 64, 2, 1), Fill(10, 7), Fill(16, 9));

		Assert.Equal(
			"2EED08005EDD2BED31FBB1F2E893C54E4624502D7DF37F053F81F2273084D7E7B140DEAA8941C29DE6EB1D47CA2E46B5297BD0B68E4C1569420A291337DAD1EF8C7D21BA4FA299034BE6D3AC6701B35E",
			Convert.ToHexString(derive.GetBytes(80)));
	}
}
