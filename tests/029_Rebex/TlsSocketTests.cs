using System;
using System.Net;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using Rebex.Net;
using Rebex.Security.Certificates;
using Xunit;

namespace Tests.Part029;

public class TlsSocketTests
{
	// A server TlsSocket on an accepted socket and a client TlsSocket on 127.0.0.1 negotiate TLS; the
	// client's verifier sees the server's self-signed certificate; data goes both ways, decrypted
	[Fact]
	public void ClientAndServerSocketsNegotiateAndExchangeData()
	{
		using var cert = SelfSigned();
		var verifier = new Verifier(TlsCertificateAcceptance.Accept);

		RunPair(cert, verifier, (client, server) =>
		{
			Assert.True(client.IsSecured);
			Assert.NotEqual(TlsCipher.None, client.Cipher);
			Assert.Equal(cert.Thumbprint, verifier.SeenThumbprint);
			Assert.Equal("127.0.0.1", verifier.SeenCommonName);

			client.Send(Encoding.ASCII.GetBytes("ping"));
			Assert.Equal("ping", ReadText(server, 4));
			server.Send(Encoding.ASCII.GetBytes("pong!"));
			Assert.Equal("pong!", ReadText(client, 5));
		});
	}

	// The client's verifier refusing the server's certificate ends the negotiation with an error
	[Fact]
	public void ServerCertificateRefusedByClientFailsNegotiation()
	{
		using var cert = SelfSigned();

		var verifier = new Verifier(TlsCertificateAcceptance.UnknownAuthority);
		var error = Record.Exception(() => RunPair(cert, verifier, (c, s) => { }));

		Assert.IsAssignableFrom<AuthenticationException>(error);
		Assert.Equal(cert.Thumbprint, verifier.SeenThumbprint);
	}

	// Closing a TlsSocket that was never negotiated closes the connection under it: the peer reads
	// the end
	[Fact]
	public void ClosingBeforeNegotiationEndsTheConnection()
	{
		var listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		listener.Start();
		try
		{
			using var peer = new TcpClient();
			peer.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
			var tls = new TlsSocket(listener.AcceptSocket());
			tls.Close();

			peer.Client.ReceiveTimeout = 5000;
			Assert.Equal(0, peer.Client.Receive(new byte[1]));
		}
		finally
		{
			listener.Stop();
		}
	}

	private static void RunPair(X509Certificate2 cert, Verifier verifier, Action<TlsSocket, TlsSocket> exchange)
	{
		var listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		listener.Start();
		try
		{
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			var serverTask = Task.Run(() =>
			{
				var server = new TlsSocket(listener.AcceptSocket());
				server.Settings.ConnectionEnd = TlsConnectionEnd.Server;
				var chain = new CertificateChain();
				chain.Add(cert);
				server.Settings.Certificate = chain;
				try { server.Negotiate(); }
				catch { server.Close(); throw; }
				return server;
			});

			var client = new TlsSocket();
			client.Settings.CertificateVerifier = verifier;
			client.Connect("127.0.0.1", port);
			try
			{
				client.Negotiate();
			}
			catch
			{
				client.Close();
				try { serverTask.Wait(); } catch { }
				throw;
			}
			using var server = serverTask.GetAwaiter().GetResult();
			using (client)
				exchange(client, server);
		}
		finally
		{
			listener.Stop();
		}
	}

	private static string ReadText(TlsSocket socket, int length)
	{
		var buffer = new byte[length];
		int read = 0;
		while (read < length)
		{
			int n = socket.Receive(buffer, read, length - read);
			Assert.True(n > 0);
			read += n;
		}
		return Encoding.ASCII.GetString(buffer);
	}

	private static X509Certificate2 SelfSigned()
	{
		using var key = RSA.Create(2048);
		var request = new CertificateRequest("CN=127.0.0.1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
		request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
		var created = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
		// through PFX, so the platform's TLS server can use the private key
		return X509CertificateLoader.LoadPkcs12(created.Export(X509ContentType.Pfx), null);
	}

	private sealed class Verifier : ICertificateVerifier
	{
		private readonly TlsCertificateAcceptance _answer;

		public Verifier(TlsCertificateAcceptance answer) => _answer = answer;

		public string SeenThumbprint { get; private set; }

		public string SeenCommonName { get; private set; }

		public TlsCertificateAcceptance Verify(TlsSocket socket, string commonName, CertificateChain certificateChain)
		{
			SeenThumbprint = ((X509Certificate2)certificateChain.LeafCertificate).Thumbprint;
			SeenCommonName = commonName;
			return _answer;
		}
	}
}
