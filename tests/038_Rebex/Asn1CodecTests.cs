using System;
using System.Security.Cryptography;
using przdo;
using Xunit;

namespace Tests.Part038;

public class Asn1CodecTests
{
	[Fact]
	public void BasicConstraintsRoundTripThroughDer()
	{
		byte[] encoded = qiytt.dznqq(new BasicConstraints(true, 3));
		Assert.Equal("30060101FF020103", Convert.ToHexString(encoded));

		var decoded = new BasicConstraints();
		fcgca.bktbh(decoded, encoded);
		Assert.True(decoded.IsAuthority);
		Assert.Equal(3, decoded.PathLength);
	}

	[Fact]
	public void DecoderTakesIndefiniteLengthAndRejectsAnotherType()
	{
		var decoded = new BasicConstraints();
		fcgca.bktbh(decoded, new byte[] { 0x30, 0x80, 0x01, 0x01, 0xFF, 0x02, 0x02, 0x01, 0x00, 0x00, 0x00 });
		Assert.Equal(256, decoded.PathLength);

		Assert.Throws<CryptographicException>(() => fcgca.bktbh(new BasicConstraints(), new byte[] { 0x31, 0x00 }));
	}
}
