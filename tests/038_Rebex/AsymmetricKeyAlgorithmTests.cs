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

	// Signing: an RSA-PSS signature of the data hashed with SHA-384 and an ECDSA signature in DER, each checked by the
	// platform through the exported public key; a public key alone signs nothing.
	[Fact]
	public void SignsThatThePlatformVerifiesAndNeedsThePrivateKey()
	{
		byte[] message = Encoding.ASCII.GetBytes("signed message");
		using var rsa = new AsymmetricKeyAlgorithm();
		rsa.GenerateKey(AsymmetricKeyAlgorithmId.RSA, 2048);
		byte[] pss = rsa.SignHash(message, new przdo.SignatureParameters { HashInput = true, HashAlgorithm = HashingAlgorithmId.SHA384, PaddingScheme = SignaturePaddingScheme.Pss });
		using var platformRsa = RSA.Create();
		platformRsa.ImportSubjectPublicKeyInfo(rsa.GetPublicKey().Encode(), out _);
		Assert.True(platformRsa.VerifyData(message, pss, HashAlgorithmName.SHA384, RSASignaturePadding.Pss));

		using var ecdsa = new AsymmetricKeyAlgorithm();
		ecdsa.GenerateKey(AsymmetricKeyAlgorithmId.ECDsa, "nistp256");
		byte[] der = ecdsa.SignHash(SHA256.HashData(message), new przdo.SignatureParameters { Format = SignatureFormat.Pkcs });
		using var platformEcdsa = ECDsa.Create();
		platformEcdsa.ImportSubjectPublicKeyInfo(ecdsa.GetPublicKey().Encode(), out _);
		Assert.True(platformEcdsa.VerifyData(message, der, HashAlgorithmName.SHA256, DSASignatureFormat.Rfc3279DerSequence));

		using var publicOnly = new AsymmetricKeyAlgorithm();
		publicOnly.ImportKey(ecdsa.GetPublicKey());
		Assert.Throws<Rebex.CryptographicException>(() => publicOnly.SignHash(message, null));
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
