using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex.CertManager;
using Rebex.Security.Certificates;
using Xunit;

namespace Tests.Part043;

public class CertificateUriTests : IDisposable
{
	private readonly string folder = Directory.CreateTempSubdirectory("certuri-").FullName;

	public void Dispose() => Directory.Delete(folder, true);

	private static X509Certificate2 SelfSigned(string name)
	{
		using var rsa = RSA.Create(2048);
		var request = new CertificateRequest("CN=" + name, rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
		return request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(30));
	}

	[Fact]
	public void FileUrisAreParsedWithKeyAndPassword()
	{
		var uri = CertificateUri.Parse("server.crt;Key=keys/server.key;pwd=s3cret", new CertificateUriParameters { BaseDirectory = folder });
		Assert.Equal(LocationType.FileSystem, uri.LocationType);
		Assert.Equal(Path.Combine(folder, "server.crt"), uri.Location);
		Assert.Equal(Path.Combine(folder, "keys", "server.key"), uri.KeyPath);
		Assert.Equal("s3cret", uri.Password);
		Assert.Equal("s3cret", uri["PWD"]);
		Assert.Empty(uri.OtherParameters);
	}

	[Fact]
	public void StoreUrisAreParsed()
	{
		var uri = CertificateUri.Parse("cert:CurrentUser/My/www.example.com;CA=Example CA;Root=Example Root");
		Assert.Equal(LocationType.CertificateStore, uri.LocationType);
		Assert.Equal(CertificateStoreLocation.CurrentUser, uri.StoreLocation);
		Assert.Equal("My", uri.StoreName);
		Assert.Equal("www.example.com", uri.Subject);
		Assert.Equal("Example CA", uri.CAThumbprint);
		Assert.Equal("Example Root", uri.RootThumbprint);
	}

	[Theory]
	[InlineData("", CertificateError.UnparsableUri)]
	[InlineData("a.pfx;password=\"unclosed", CertificateError.UnparsableUri)]
	[InlineData("a.pfx;key=one.key;Key=two.key", CertificateError.UriContainsDuplicateParameters)]
	[InlineData("a.pfx;thumbprint=00", CertificateError.UriContainsNotAllowedParameters)]
	[InlineData("cert:Nowhere/My/host", CertificateError.InvalidStoreLocation)]
	[InlineData("cert:CurrentUser/My", CertificateError.UnparsableUri)]
	public void MalformedUrisAreRefusedWithTheirError(string text, CertificateError error)
	{
		var ex = Assert.Throws<CertificateUriException>(() => CertificateUri.Parse(text));
		Assert.Equal(error, ex.Error);
		Assert.False(CertificateUri.TryParse(text, out CertificateUri result));
		Assert.Null(result);
	}

	[Fact]
	public void VariablesAreResolvedAndAnUnknownOneRefused()
	{
		var parameters = new CertificateUriParameters { ResolveVariable = (name, reference) => name == "CERTS" ? folder : null };
		Assert.Equal(Path.Combine(folder, "a.pfx"), CertificateUri.Parse("${CERTS}/a.pfx;password=$CERTS", parameters).Location);
		Assert.Equal(folder, CertificateUri.Parse("${CERTS}/a.pfx;password=$CERTS", parameters).Password);

		var ex = Assert.Throws<CertificateUriException>(() => CertificateUri.Parse("${HOME}/a.pfx", parameters));
		Assert.Equal(CertificateError.UnparsableUri, ex.Error);
		Assert.Equal(ParameterStringParser.ParseError.UnknownVariable, ex.ParseError);
	}

	[Fact]
	public void UnknownParametersAreKeptWhenAllowed()
	{
		var uri = CertificateUri.Parse("a.pfx;thumbprint=00", new CertificateUriParameters { AllowUnknownParameters = true });
		Assert.Equal("thumbprint", Assert.Single(uri.OtherParameters).Name);
	}

	// Loading a PKCS#12 file with its key is not yet possible here (see the README): 038's vvfjp tells the key's
	// algorithm from OIDs held only as hidden strings. A file that cannot be opened is refused with its error.
	[Fact]
	public void Pkcs12FileWithAWrongPasswordIsRefused()
	{
		using var certificate = SelfSigned("pfx.example");
		string path = Path.Combine(folder, "server.pfx");
		File.WriteAllBytes(path, certificate.Export(X509ContentType.Pkcs12, "secret"));

		Assert.False(CertificateUri.Parse(path + ";password=wrong").TryLoad(out CertificateChain none, out var result));
		Assert.Null(none);
		Assert.Equal(CertificateError.CerificateLoadFailed, result.Error);
	}

	[Fact]
	public void DerCertificateIsLoaded()
	{
		using var certificate = SelfSigned("der.example");
		string path = Path.Combine(folder, "server.cer");
		File.WriteAllBytes(path, certificate.RawData);

		CertificateChain chain = CertificateUri.Parse(path).Load();
		Assert.Equal("der.example", chain.LeafCertificate.wkjrn());
		Assert.False(chain.LeafCertificate.xpxvs());

		var ex = Assert.Throws<CertificateUriException>(() => CertificateUri.Parse(path).Load(new CertificateUriParameters { RequirePrivateKey = true }));
		Assert.Equal(CertificateError.NoPrivateKey, ex.Error);
		Assert.Equal(CertificateError.CertificateNotFound, Assert.Throws<CertificateUriException>(() => CertificateUri.Parse(path + ".missing").Load()).Error);
	}

	[Fact]
	public void StoreCertificateIsLoadedAndAMissingStoreRefused()
	{
		string name = "store-" + Guid.NewGuid().ToString("N") + ".example";
		using var certificate = SelfSigned(name);
		using var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
		store.Open(OpenFlags.ReadWrite);
		store.Add(certificate);
		try
		{
			Assert.Equal(name, CertificateUri.Parse("cert:CurrentUser/My/" + name).Load().LeafCertificate.wkjrn());
		}
		finally
		{
			store.Remove(certificate);
		}

		var ex = Assert.Throws<CertificateUriException>(() => CertificateUri.Parse("cert:CurrentUser/NoSuchStore/" + name).Load());
		Assert.Equal(CertificateError.CannotOpenStore, ex.Error);
	}
}
