using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex.Security.Certificates;
using Xunit;

namespace Tests.Part038;

public class CertificateTests
{
	[Fact]
	public void ReadsSubjectAndKeyAlgorithmAndIsNoKnownRoot()
	{
		using var key = ECDsa.Create(ECCurve.NamedCurves.nistP256);
		var request = new CertificateRequest("CN=cert-test", key, HashAlgorithmName.SHA256);
		using var created = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));

		var certificate = new Certificate(created.RawData);

		Assert.Equal("CN=cert-test", certificate.GetSubjectName().ToString());
		Assert.Equal(certificate.GetSubjectName(), certificate.GetIssuerName());
		Assert.Equal(KeyAlgorithm.ECDsa, certificate.KeyAlgorithm);
		Assert.False(snsrg.KnownRoots.IsKnownRoot(certificate));
	}

	[Fact]
	public void ReadsTheUsagesKeySizeAndSignatureHashThatTlsChecks()
	{
		using var rsa = RSA.Create(2048);
		var request = new CertificateRequest("CN=pss", rsa, HashAlgorithmName.SHA384, RSASignaturePadding.Pss);
		request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.DigitalSignature, true));
		request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
		using var pss = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
		var withExtensions = new Certificate(pss.RawData);

		Assert.Equal(KeyUses.DigitalSignature, withExtensions.GetKeyUsage());
		Assert.Equal(new[] { "1.3.6.1.5.5.7.3.1" }, withExtensions.GetEnhancedUsage());
		Assert.Equal(SignatureHashAlgorithm.SHA384, withExtensions.GetSignatureHashAlgorithm());
		Assert.Equal(2048, withExtensions.GetKeySize());
		Assert.Null(withExtensions.GetCurveOid());

		using var ec = ECDsa.Create(ECCurve.NamedCurves.nistP384);
		using var plain = new CertificateRequest("CN=ec", ec, HashAlgorithmName.SHA256).CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
		var noExtensions = new Certificate(plain.RawData);

		// No key usage extension allows every usage; no enhanced usage extension gives null.
		Assert.Equal(KeyUses.DigitalSignature | KeyUses.KeyEncipherment | KeyUses.KeyAgreement, noExtensions.GetKeyUsage() & (KeyUses.DigitalSignature | KeyUses.KeyEncipherment | KeyUses.KeyAgreement));
		Assert.Null(noExtensions.GetEnhancedUsage());
		Assert.Equal(SignatureHashAlgorithm.SHA256, noExtensions.GetSignatureHashAlgorithm());
		Assert.Equal("1.3.132.0.34", noExtensions.GetCurveOid());
		Assert.Equal(384, noExtensions.GetKeySize());
	}
}
