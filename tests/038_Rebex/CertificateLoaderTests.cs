using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex.Security.Certificates;
using Xunit;

namespace Tests.Part038;

public class CertificateLoaderTests
{
	[Fact]
	public void LoadsADerCertificate()
	{
		using var key = RSA.Create(2048);
		var request = new CertificateRequest("CN=loader-test", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
		using var created = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));

		using X509Certificate2 loaded = CertificateLoader.LoadCertificate(created.RawData);

		Assert.Equal("CN=loader-test", loaded.Subject);
		Assert.Equal(created.Thumbprint, loaded.Thumbprint);
	}
}
