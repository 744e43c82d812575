using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using przdo;
using Rebex.Security.Cryptography.Pkcs;
using Rebex.Security.Certificates;
using Xunit;
using ValidationOptions = Rebex.Internal.ValidationOptions;

namespace Tests.Part038;

public class CertificateChainTests
{
	private static X509Certificate2 CreateCa(string name)
	{
		using var key = RSA.Create(2048);
		var request = new CertificateRequest("CN=" + name, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
		request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
		return request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-2), DateTimeOffset.UtcNow.AddDays(2));
	}

	private static X509Certificate2 CreateLeaf(X509Certificate2 issuer, string name, byte[] serial)
	{
		using var key = RSA.Create(2048);
		var request = new CertificateRequest("CN=" + name, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
		return request.Create(issuer, DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1), serial);
	}

	// vvfjp read from DER bytes and from a stream: names, serial and validity as .NET reads them, saved back unchanged.
	[Fact]
	public void LoadsADerCertificateAndSavesItBack()
	{
		using X509Certificate2 ca = CreateCa("load-test");
		using var fromBytes = new vvfjp(ca.RawData);
		using vvfjp fromStream = vvfjp.qfaog(new MemoryStream(ca.RawData));

		Assert.Equal("CN=load-test", fromStream.nmoql().ToString());
		Assert.Equal(fromStream.nmoql(), fromStream.yxket());
		Assert.Equal(ca.SerialNumber, Convert.ToHexString(fromStream.szodr()));
		Assert.Equal(ca.NotBefore.ToUniversalTime(), fromStream.omyjr().ToUniversalTime());
		Assert.Equal(ca.NotAfter.ToUniversalTime(), fromStream.qyktv().ToUniversalTime());
		var saved = new MemoryStream();
		fromBytes.zdyqh(saved, CertificateFormat.Der);
		Assert.Equal(ca.RawData, saved.ToArray());
	}

	// A chain built from an extra store up to its root and validated: an unknown root is reported, and allowed on request;
	// a leaf alone is an incomplete chain.
	[Fact]
	public void BuildsAChainFromAStoreAndValidatesIt()
	{
		using X509Certificate2 ca = CreateCa("chain-root");
		using X509Certificate2 leaf = CreateLeaf(ca, "chain-leaf", new byte[] { 1, 2, 3 });
		using var leafCertificate = new vvfjp(leaf.RawData);
		using var store = new nlulb((System.Collections.ICollection)new[] { new vvfjp(ca.RawData) });

		using CertificateChain chain = CertificateChain.BuildFrom(leafCertificate, store);
		Assert.Equal(2, chain.Count);
		Assert.Equal(ca.RawData, chain.RootCertificate.cdrgx());

		zledm untrusted = chain.Validate(ValidationOptions.SkipRevocationCheck);
		Assert.False(untrusted.ybbbl);
		Assert.Equal(ValidationStatus.RootNotTrusted, untrusted.dbeca);
		Assert.True(chain.Validate(ValidationOptions.SkipRevocationCheck | ValidationOptions.AllowUnknownCa).ybbbl);

		using var lone = new CertificateChain(new vvfjp(leaf.RawData));
		Assert.Equal(ValidationStatus.IncompleteChain, lone.Validate(ValidationOptions.SkipRevocationCheck).dbeca);
	}

	// The in-memory store: certificates given and added are found by a part of the subject, by the whole name, or all.
	[Fact]
	public void FindsCertificatesInAMemoryStore()
	{
		using X509Certificate2 first = CreateCa("store-one");
		using X509Certificate2 second = CreateLeaf(first, "store-two", new byte[] { 9 });
		using var store = new nlulb((System.Collections.ICollection)new[] { new vvfjp(first.RawData) });
		store.rydaj(new vvfjp(second.RawData));

		vvfjp[] bySubject = store.zdqkm("store-two");
		Assert.Equal(second.RawData, Assert.Single(bySubject).cdrgx());
		Assert.Equal(first.RawData, Assert.Single(store.wppfg(new DistinguishedName("CN=store-one"), CertificateFindOptions.None)).cdrgx());
		Assert.Equal(2, store.fhond(CertificateFindOptions.None).Length);
		Assert.Empty(store.zdqkm("store-three"));
	}

	// A revocation list read: a listed serial is revoked (with its date), another is not, another issuer's certificate
	// is no match.
	[Fact]
	public void ChecksCertificatesAgainstARevocationList()
	{
		using X509Certificate2 ca = CreateCa("crl-ca");
		var revokedAt = new DateTimeOffset(DateTime.UtcNow.AddHours(-1).Date, TimeSpan.Zero);
		var builder = new CertificateRevocationListBuilder();
		builder.AddEntry(new byte[] { 1, 2, 3 }, revokedAt, X509RevocationReason.KeyCompromise);
		byte[] data = builder.Build(ca, 5, DateTimeOffset.UtcNow.AddDays(1), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);

		var list = new CertificateRevocationList(data);
		Assert.Equal("CN=crl-ca", list.Issuer.ToString());
		Assert.Single(list.RevokedCertificates);

		using X509Certificate2 revoked = CreateLeaf(ca, "revoked", new byte[] { 1, 2, 3 });
		RevocationCheckResult result = list.GetRevocationStatus(new vvfjp(revoked.RawData));
		Assert.Equal(RevocationCheckStatus.Revoked, result.Status);
		Assert.Equal(revokedAt.UtcDateTime, result.RevocationDate.Value.ToUniversalTime());
		using X509Certificate2 good = CreateLeaf(ca, "good", new byte[] { 1, 2, 4 });
		Assert.Equal(RevocationCheckStatus.NotRevoked, list.GetRevocationStatus(new vvfjp(good.RawData)).Status);
		using X509Certificate2 stranger = CreateCa("other-ca");
		Assert.Equal(RevocationCheckStatus.IssuerMismatch, list.GetRevocationStatus(new vvfjp(stranger.RawData)).Status);
	}
}
