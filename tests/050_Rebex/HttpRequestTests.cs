using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Rebex.Net;
using Rebex.Security.Certificates;
using Xunit;
using RebexResponse = Rebex.Net.HttpWebResponse;

namespace Tests.Part050;

public class HttpRequestTests
{
	// A GET and a POST through 050's HTTP helpers (HttpRequestCreator registered as .NET's creator of https requests,
	// reached through HttpWebRequestCreator) to Kestrel on 127.0.0.1 over TLS: the server's self-signed certificate
	// checked by the test's verifier, status, headers and body read (a chunked body, then one with Content-Length),
	// and the POST sent over the GET's kept-alive connection, which ClientCache pooled (one TLS handshake, one
	// server connection)
	[Fact]
	public async Task GetAndPostOverOnePooledTlsConnection()
	{
		using var cert = SelfSigned();
		var builder = WebApplication.CreateSlimBuilder();
		builder.Logging.ClearProviders();
		builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, 0, o => o.UseHttps(cert)));
		await using var app = builder.Build();
		app.MapGet("/hello", (HttpContext c) =>
		{
			c.Response.Headers["X-Connection"] = c.Connection.Id;
			return "hello " + c.Request.Query["name"];
		});
		app.MapPost("/echo", async (HttpContext c) =>
		{
			string text = await new StreamReader(c.Request.Body).ReadToEndAsync();
			byte[] answer = Encoding.UTF8.GetBytes(c.Request.ContentType + ":" + text.ToUpperInvariant());
			c.Response.StatusCode = 201;
			c.Response.Headers["X-Connection"] = c.Connection.Id;
			c.Response.ContentLength = answer.Length;
			await c.Response.Body.WriteAsync(answer);
		});
		await app.StartAsync();
		int port = new Uri(app.Urls.First()).Port;

		var verifier = new Verifier();
		var creator = new HttpRequestCreator { TlsParameters = new TlsParameters { CertificateVerifier = verifier } };
		creator.Register();

		await Task.Run(() =>
		{
#pragma warning disable SYSLIB0014
			WebRequest get = WebRequest.Create($"https://127.0.0.1:{port}/hello?name=rebex");
#pragma warning restore SYSLIB0014
			string firstConnection;
			using (var response = (RebexResponse)get.GetResponse())
			{
				Assert.Equal(HttpStatusCode.OK, response.StatusCode);
				Assert.StartsWith("text/plain", response.Headers["Content-Type"]);
				Assert.Equal("chunked", response.Headers["Transfer-Encoding"]);
				firstConnection = response.Headers["X-Connection"];
				Assert.Equal("hello rebex", new StreamReader(response.GetResponseStream()).ReadToEnd());
			}

			WebRequest post = creator.Create(new Uri($"https://127.0.0.1:{port}/echo"));
			post.Method = "POST";
			post.ContentType = "text/plain";
			using (Stream body = post.GetRequestStream())
				body.Write(Encoding.UTF8.GetBytes("posted data"));
			using (var response = (RebexResponse)post.GetResponse())
			{
				Assert.Equal(HttpStatusCode.Created, response.StatusCode);
				Assert.Equal("22", response.Headers["Content-Length"]);
				Assert.Equal(firstConnection, response.Headers["X-Connection"]);
				Assert.Equal("text/plain:POSTED DATA", new StreamReader(response.GetResponseStream()).ReadToEnd());
			}
			((IDisposable)post).Dispose();
		});

		Assert.Equal(1, verifier.Calls);
		Assert.Equal(cert.Thumbprint, verifier.SeenThumbprint);
	}

	// ClientCache's rule: a kept-alive connection idle for longer than Settings.HttpSessionCacheTimeout is closed, not
	// reused; the next request makes a new connection (plain http here)
	[Fact]
	public async Task ExpiredPooledConnectionIsNotReused()
	{
		var builder = WebApplication.CreateSlimBuilder();
		builder.Logging.ClearProviders();
		builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, 0));
		await using var app = builder.Build();
		app.MapGet("/", (HttpContext c) => c.Connection.Id);
		await app.StartAsync();
		var uri = new Uri($"http://127.0.0.1:{new Uri(app.Urls.First()).Port}/");

		var creator = new HttpRequestCreator();
		string Get()
		{
			using var response = creator.Create(uri).GetResponse();
			return new StreamReader(response.GetResponseStream()).ReadToEnd();
		}

		await Task.Run(() =>
		{
			string first = Get();
			Assert.Equal(first, Get());
			creator.Settings.HttpSessionCacheTimeout = 100;
			System.Threading.Thread.Sleep(300);
			Assert.NotEqual(first, Get());
		});
	}

	// A kept-alive connection is pooled per scheme, host and port: a request to another port of the same host goes to
	// that port's server, not over the connection to the first one
	[Fact]
	public async Task PooledConnectionIsNotReusedForAnotherPort()
	{
		async Task<WebApplication> Start(string name)
		{
			var builder = WebApplication.CreateSlimBuilder();
			builder.Logging.ClearProviders();
			builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, 0));
			var app = builder.Build();
			app.MapGet("/", () => name);
			await app.StartAsync();
			return app;
		}
		await using var first = await Start("first");
		await using var second = await Start("second");

		var creator = new HttpRequestCreator();
		string Get(WebApplication app)
		{
			using var response = creator.Create(new Uri($"http://127.0.0.1:{new Uri(app.Urls.First()).Port}/")).GetResponse();
			return new StreamReader(response.GetResponseStream()).ReadToEnd();
		}

		await Task.Run(() =>
		{
			Assert.Equal("first", Get(first));
			Assert.Equal("second", Get(second));
		});
	}

	private static X509Certificate2 SelfSigned()
	{
		using var key = RSA.Create(2048);
		var request = new CertificateRequest("CN=localhost", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
		request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
		var created = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
		return X509CertificateLoader.LoadPkcs12(created.Export(X509ContentType.Pfx), null);
	}

	private sealed class Verifier : ICertificateVerifier
	{
		public int Calls { get; private set; }

		public string SeenThumbprint { get; private set; }

		public TlsCertificateAcceptance Verify(TlsSocket socket, string commonName, CertificateChain certificateChain)
		{
			Calls++;
			SeenThumbprint = ((X509Certificate2)certificateChain.LeafCertificate).Thumbprint;
			return TlsCertificateAcceptance.Accept;
		}
	}
}
