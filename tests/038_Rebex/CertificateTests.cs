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
}
