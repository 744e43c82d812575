using System.Security.Cryptography;
using Rebex.Security.Cryptography;
using Xunit;

namespace Tests.Part038;

public class AsymmetricKeyAlgorithmTests
{
	[Fact]
	public void EcdhPeersAgreeOnTheSecretAndItsHash()
	{
		using var ours = new AsymmetricKeyAlgorithm();
		using var theirs = new AsymmetricKeyAlgorithm();
		ours.GenerateKey(AsymmetricKeyAlgorithmId.ECDH, "nistp256");
		theirs.GenerateKey(AsymmetricKeyAlgorithmId.ECDH, "1.2.840.10045.3.1.7");

		byte[] secret = ours.GetSharedSecret(theirs.GetRawPublicKey());
		Assert.Equal(secret, theirs.GetSharedSecret(ours.GetRawPublicKey()));

		using KeyMaterialDeriver deriver = ours.GetKeyMaterialDeriver(theirs.GetRawPublicKey());
		var parameters = new KeyDerivationParameters { KeyDerivationFunction = "HASH", HashAlgorithm = HashingAlgorithmId.SHA256 };
		Assert.Equal(SHA256.HashData(secret), deriver.DeriveKeyMaterial(parameters));
	}
}
