using System;
using System.Buffers;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using przdo;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Utils;
using swhhl;
using Xunit;

namespace Tests.Part038;

public class KeyDerivationTests
{
	// PBKDF2 (odkcl): one continuous output across GetBytes calls, as the platform's for SHA-1 and SHA-256.
	[Fact]
	public void Pbkdf2MatchesThePlatformAcrossCalls()
	{
		byte[] salt = Encoding.ASCII.GetBytes("saltsalt");
		var sha1 = new odkcl(Encoding.UTF8.GetBytes("password"), salt, 4096);
		byte[] output = sha1.GetBytes(20).Concat(sha1.GetBytes(25)).ToArray();
		Assert.Equal(Rfc2898DeriveBytes.Pbkdf2("password", salt, 4096, HashAlgorithmName.SHA1, 45), output);

		var sha256 = new odkcl(HashingAlgorithmId.SHA256, new StringOrByteArray(Encoding.UTF8.GetBytes("pw")), salt, 1000);
		Assert.Equal(Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes("pw"), salt, 1000, HashAlgorithmName.SHA256, 40), sha256.GetBytes(40));
	}

	// The TLS PRF: TLS 1.2's P_SHA256 (the published test vector) and TLS 1.0's MD5 and SHA-1 halves of an odd-length secret.
	[Fact]
	public void TlsPrfGivesTheReferenceOutput()
	{
		byte[] seed = Convert.FromHexString("A0BA9F936CDA311827A6F796FFD5198C");
		var tls12 = new TlsPrf(SignatureHashAlgorithm.SHA256, Convert.FromHexString("9BBE436BA940F017B17652849A71DB35"), "test label", seed);
		Assert.Equal("E3F229BA727BE17B8D122620557CD453C2AAB21D07C3D495329B52D4E61EDB5A6B301791E90D35C9C9A46B4E14BAF9AF0FA022F7077DEF17ABFD3797C0564BAB4FBC91666E9DEF9B97FCE34F796789BAA48082D122EE42C5A72E5A5110FFF70187347B66", Convert.ToHexString(tls12.GetBytes(100)));

		var tls10 = new TlsPrf(SignatureHashAlgorithm.MD5SHA1, Enumerable.Range(1, 47).Select(i => (byte)i).ToArray(), "test label", seed);
		Assert.Equal("E2473D14D71BCFD175D2F5B3085D5D7B9F5A4C775B76D0B6F0ACCD11E27161D40A34A625CF26FE68", Convert.ToHexString(tls10.GetBytes(40)));
	}

	// HKDF-Extract without a salt takes a hash length of zeros as the salt (RFC 5869), also when the shared pool hands back a used array.
	[Fact]
	public void HkdfExtractWithoutSaltMatchesThePlatform()
	{
		byte[] used = ArrayPool<byte>.Shared.Rent(32);
		used.AsSpan().Fill(0xA5);
		ArrayPool<byte>.Shared.Return(used);

		byte[] ikm = Encoding.ASCII.GetBytes("input keying material");
		Assert.Equal(System.Security.Cryptography.HKDF.Extract(HashAlgorithmName.SHA256, ikm), Rebex.Security.Cryptography.HKDF.Extract(HashingAlgorithmId.SHA256, ikm));
	}
}
