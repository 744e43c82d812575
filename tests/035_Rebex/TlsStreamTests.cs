using System;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Xunit;

namespace Tests.Part035;

public class TlsStreamTests
{
	// TlsStream as a client (sync) against .NET's SslStream server on 127.0.0.1: the ServerCertificateValidation
	// event sees the server's certificate and the name asked for, accepts it, and data goes both ways
	[Fact]
	public async Task ClientStreamTalksToSslStreamServer()
	{
		using var cert = SelfSigned();
		var (clientSocket, serverStream) = await ConnectAsync();
		using var server = new SslStream(serverStream);
		var serverAuth = server.AuthenticateAsServerAsync(cert);

		using var tls = new TlsStream(clientSocket);
		CertificateValidationEventArgs seen = null;
		tls.ServerCertificateValidation += (s, e) => { seen = e; e.Accept(); };
		tls.AuthenticateAsClient("localhost");
		await serverAuth;

		Assert.True(tls.IsAuthenticated);
		Assert.Equal("localhost", seen.ServerName);
		Assert.Equal(cert.Thumbprint, ((X509Certificate2)seen.CertificateChain.LeafCertificate).Thumbprint);
		Assert.Equal(TlsConnectionStrength.Secure, tls.ConnectionStrength);
		Assert.StartsWith("TLS 1.", tls.Protocol);

		tls.Write(Encoding.ASCII.GetBytes("ping"), 0, 4);
		Assert.Equal("ping", await ReadTextAsync(server, 4));
		await server.WriteAsync(Encoding.ASCII.GetBytes("pong!"));
		Assert.Equal("pong!", ReadText(tls, 5));
	}

	// A server certificate that the event does not accept ends the authentication with TlsException, and the
	// stream stays unauthenticated; without a handler the platform's check refuses the self-signed certificate
	[Fact]
	public async Task RefusedServerCertificateEndsTheAuthentication()
	{
		using var cert = SelfSigned();
		foreach (bool withHandler in new[] { true, false })
		{
			var (clientSocket, serverStream) = await ConnectAsync();
			using var server = new SslStream(serverStream);
			var serverAuth = server.AuthenticateAsServerAsync(cert);

			using var tls = new TlsStream(clientSocket);
			if (withHandler)
				tls.ServerCertificateValidation += (s, e) => e.Reject(TlsCertificateAcceptance.UnknownAuthority);
			Assert.Throws<TlsException>(() => tls.AuthenticateAsClient("localhost"));
			Assert.False(tls.IsAuthenticated);
			Assert.Throws<InvalidOperationException>(() => tls.Read(new byte[1], 0, 1));
			tls.Dispose();
			await Record.ExceptionAsync(() => serverAuth);
		}
	}

	// TlsStream as a server (async) for .NET's SslStream client: the ClientHello receiver of its parameters sees the
	// client's greeting (the server name asked for) through the stream's own receiver chain, the client sees the
	// server's certificate, data goes both ways through ReadAsync/WriteAsync
	[Fact]
	public async Task ServerStreamServesSslStreamClient()
	{
		using var cert = SelfSigned();
		var (clientSocket, serverStream) = await ConnectAsync();
		var chain = new CertificateChain();
		chain.Add(cert);

		using var client = new SslStream(new NetworkStream(clientSocket, true), false, (s, c, ch, e) => c != null && new X509Certificate2(c).Thumbprint == cert.Thumbprint);
		using var tls = new TlsStream(serverStream.Socket);
		var hello = new HelloReceiver();
		tls.Parameters.ClientHelloReceiver = hello;
		var serverAuth = tls.AuthenticateAsServerAsync(chain);
		await client.AuthenticateAsClientAsync("localhost");
		await serverAuth;

		Assert.True(tls.IsAuthenticated);
		Assert.Equal("localhost", hello.ServerName);
		Assert.False(hello.Renegotiation);
		Assert.Same(chain, tls.LocalCertificate);
		await client.WriteAsync(Encoding.ASCII.GetBytes("hello"));
		var buffer = new byte[5];
		int read = 0;
		while (read < 5)
			read += await tls.ReadAsync(buffer, read, 5 - read);
		Assert.Equal("hello", Encoding.ASCII.GetString(buffer));
		await tls.WriteAsync(Encoding.ASCII.GetBytes("world"), 0, 5);
		Assert.Equal("world", await ReadTextAsync(client, 5));
	}

	private sealed class HelloReceiver : TlsClientHelloReceiver
	{
		public string ServerName { get; private set; }

		public bool? Renegotiation { get; private set; }

		public override void OnClientHello(string serverName, bool renegotiation)
		{
			ServerName = serverName;
			Renegotiation = renegotiation;
		}
	}

	private static async Task<(Socket, NetworkStream)> ConnectAsync()
	{
		var listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		listener.Start();
		try
		{
			var client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			var accept = listener.AcceptSocketAsync();
			await client.ConnectAsync(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
			return (client, new NetworkStream(await accept, true));
		}
		finally
		{
			listener.Stop();
		}
	}

	private static string ReadText(TlsStream stream, int length)
	{
		var buffer = new byte[length];
		int read = 0;
		while (read < length)
		{
			int n = stream.Read(buffer, read, length - read);
			Assert.True(n > 0);
			read += n;
		}
		return Encoding.ASCII.GetString(buffer);
	}

	private static async Task<string> ReadTextAsync(SslStream stream, int length)
	{
		var buffer = new byte[length];
		int read = 0;
		while (read < length)
		{
			int n = await stream.ReadAsync(buffer, read, length - read);
			Assert.True(n > 0);
			read += n;
		}
		return Encoding.ASCII.GetString(buffer);
	}

	private static X509Certificate2 SelfSigned()
	{
		using var key = RSA.Create(2048);
		var request = new CertificateRequest("CN=localhost", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
		request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
		var created = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
		// through PFX, so the platform's TLS server can use the private key
		return X509CertificateLoader.LoadPkcs12(created.Export(X509ContentType.Pfx), null);
	}
}
