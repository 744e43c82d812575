using System;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Users;
using Xunit;

namespace Tests.Part058;

public class PasswordHashEncoderTests
{
	[Fact]
	public void EncodedHashDecodesToSameValues()
	{
		var hash = new PasswordHash(new byte[] { 1, 2, 3 }, HashingAlgorithmId.SHA256, new byte[] { 9, 8 }, SaltOrder.PasswordThenSalt);

		var encoded = PasswordHashEncoder.Encode(hash);
		var decoded = PasswordHashEncoder.Decode(encoded);

		Assert.Equal("SHA256$CQg=$AQID$1", encoded);
		Assert.Equal(hash.HashBytes, decoded.HashBytes);
		Assert.Equal(hash.SaltBytes, decoded.SaltBytes);
		Assert.Equal(HashingAlgorithmId.SHA256, decoded.HashingAlgorithm);
		Assert.Equal(SaltOrder.PasswordThenSalt, decoded.SaltOrder);
	}

	[Fact]
	public void HashWithoutOrderReadsAsSaltFirstAndUnsupportedAlgorithmIsRefused()
	{
		Assert.Equal(SaltOrder.SaltThenPassword, PasswordHashEncoder.Decode("sha512$CQg=$AQID").SaltOrder);
		Assert.Throws<NotSupportedException>(() => PasswordHashEncoder.Decode("SHA224$CQg=$AQID"));
	}
}
