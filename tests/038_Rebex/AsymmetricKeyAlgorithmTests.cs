using System.IO;
using System.Security.Cryptography;
using System.Text;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;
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

	[Fact]
	public void Curve25519PeersAgreeAndASmallOrderPointIsRefused()
	{
		using var ours = new AsymmetricKeyAlgorithm();
		using var theirs = new AsymmetricKeyAlgorithm();
		ours.GenerateKey(AsymmetricKeyAlgorithmId.ECDH, "curve25519");
		theirs.GenerateKey(AsymmetricKeyAlgorithmId.ECDH, "1.3.101.110");

		Assert.Equal(32, ours.GetDHPublicKey().Length);
		Assert.Equal(ours.CreateKeyExchange(theirs.GetDHPublicKey()), theirs.CreateKeyExchange(ours.GetDHPublicKey()));
		Assert.Throws<Rebex.CryptographicException>(() => ours.CreateKeyExchange(new byte[32]));
	}

	[Fact]
	public void VerifiesAHashSignatureThroughTheExportedPublicKey()
	{
		using var rsa = RSA.Create(2048);
		byte[] hash = SHA256.HashData(new byte[] { 1, 2, 3 });
		byte[] signature = rsa.SignHash(hash, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);

		using var wrapped = AsymmetricKeyAlgorithm.Wrap(rsa, false);
		Assert.True(wrapped.HasPrivateKey);
		using var publicOnly = new AsymmetricKeyAlgorithm();
		publicOnly.ImportKey(wrapped.GetPublicKey());

		Assert.False(publicOnly.HasPrivateKey);
		Assert.True(publicOnly.VerifyHash(hash, SignatureHashAlgorithm.SHA256, signature));
		signature[0] ^= 1;
		Assert.False(publicOnly.VerifyHash(hash, SignatureHashAlgorithm.SHA256, signature));
	}

	[Fact]
	public void LoadsAnEncryptedPkcs8PemKeyAndRefusesAMissingPassword()
	{
		using var ecdsa = ECDsa.Create(ECCurve.NamedCurves.nistP256);
		var pbe = new PbeParameters(PbeEncryptionAlgorithm.Aes128Cbc, HashAlgorithmName.SHA256, 1000);
		string pem = PemEncoding.WriteString("ENCRYPTED PRIVATE KEY", ecdsa.ExportEncryptedPkcs8PrivateKey("secret", pbe));

		var info = new PrivateKeyInfo();
		info.Load(new MemoryStream(Encoding.ASCII.GetBytes(pem)), "secret");
		using var key = new AsymmetricKeyAlgorithm();
		key.ImportKey(info);

		Assert.Equal(AsymmetricKeyAlgorithmId.ECDsa, key.Algorithm);
		Assert.Equal(ecdsa.ExportSubjectPublicKeyInfo(), key.GetPublicKey().Encode());
		Assert.Throws<Rebex.CryptographicException>(() => new PrivateKeyInfo().Load(new MemoryStream(Encoding.ASCII.GetBytes(pem)), null));
	}

	[Fact]
	public void DiffieHellmanPeersAgreeOnAWellKnownGroupAndAnOutOfRangeValueIsRefused()
	{
		var cache = new DiffieHellmanParametersCache();
		DiffieHellmanParameters group = cache.GetDiffieHellmanParameters(2048);
		// RFC 3526 group 14 begins and ends with 64 one bits, then pi's digits follow
		Assert.Equal(256, group.P.Length);
		Assert.StartsWith("FFFFFFFFFFFFFFFFC90FDAA22168C234C4C6628B80DC1CD1", System.Convert.ToHexString(group.P));
		Assert.EndsWith("FFFFFFFFFFFFFFFF", System.Convert.ToHexString(group.P));
		Assert.Equal(new[] { 3072, 4096, 6144, 8192 }, cache.GetSupportedKeySizes(3000));

		using var ours = new AsymmetricKeyAlgorithm();
		using var theirs = new AsymmetricKeyAlgorithm();
		ours.ImportKey(group);
		theirs.ImportKey(group);

		Assert.Equal(ours.CreateKeyExchange(theirs.GetDHPublicKey()), theirs.CreateKeyExchange(ours.GetDHPublicKey()));
		Assert.Throws<Rebex.CryptographicException>(() => ours.CreateKeyExchange(new byte[] { 1 }));
	}
}
