using System.Security.Cryptography;
using Rebex.IO;
using Rebex.Security.Cryptography.OpenSshFileBlob;
using Rebex.Security.Cryptography.Pkcs;
using Xunit;

namespace Tests.Part038;

public class PrivateKeyInfoTests
{
	[Fact]
	public void OpenSshRsaBlobGivesAKeyThatSigns()
	{
		using var rsa = RSA.Create(2048);
		RSAParameters p = rsa.ExportParameters(true);
		var blob = new PacketStream();
		blob.WriteBigInt(p.Modulus);
		blob.WriteBigInt(p.Exponent);
		blob.WriteBigInt(p.D);
		blob.WriteBigInt(p.InverseQ);
		blob.WriteBigInt(p.P);
		blob.WriteBigInt(p.Q);

		var parser = new RsaFileBlobParser();
		PrivateKeyInfo key = parser.Parse(new PacketStream(blob.ToArray()), "ssh-rsa");

		using var loaded = RSA.Create();
		loaded.ImportParameters(key.GetRSAParameters());
		byte[] data = { 1, 2, 3, 4 };
		byte[] signature = loaded.SignData(data, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
		Assert.True(rsa.VerifyData(data, signature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
		Assert.Equal(blob.ToArray(), parser.Serialize(key).PrivateKey);
	}
}
