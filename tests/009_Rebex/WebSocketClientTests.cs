using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net;
using Rebex.Security.Certificates;
using Xunit;
using NetWebSocket = System.Net.WebSockets.WebSocket;
using NetCreationOptions = System.Net.WebSockets.WebSocketCreationOptions;
using NetDeflateOptions = System.Net.WebSockets.WebSocketDeflateOptions;
using NetMessageType = System.Net.WebSockets.WebSocketMessageType;
using NetCloseStatus = System.Net.WebSockets.WebSocketCloseStatus;

namespace Tests.Part009;

public class WebSocketClientTests
{
	// The client checks the WebSocket component's licence first; no licence is given here, so it is refused
	[Fact]
	public void ClientWithoutLicenceIsRefused()
	{
		Assert.Throws<WebSocketException>(() => new WebSocketClient());
	}

	// Behind the licence check: the opening handshake (key, version, upgrade; the server's Sec-WebSocket-Accept
	// checked by the client), text and binary messages echoed by .NET's WebSocket server, a ping, and the close
	// handshake with its status and description both ways
	[Fact]
	public async Task ConnectsSendsReceivesPingsAndCloses()
	{
		var received = new List<(NetMessageType, byte[])>();
		NetCloseStatus? serverSawClose = null;
		string serverSawDescription = null;
		await using var server = new TestServer(async (stream, head) =>
		{
			Assert.StartsWith("GET /echo?x=1 HTTP/1.1", head);
			Assert.Contains("Sec-WebSocket-Version: 13", head);
			Assert.Contains("Upgrade: WebSocket", head);
			using var ws = await Accept(stream, head, null);
			while (true)
			{
				var (type, data, result) = await ReceiveMessage(ws);
				if (type == NetMessageType.Close)
				{
					serverSawClose = result.CloseStatus;
					serverSawDescription = result.CloseStatusDescription;
					await ws.CloseOutputAsync(result.CloseStatus.Value, result.CloseStatusDescription, CancellationToken.None);
					return;
				}
				received.Add((type, data));
				await ws.SendAsync(data, type, true, CancellationToken.None);
			}
		});

		using var client = Unlicensed();
		await client.ConnectAsync($"ws://127.0.0.1:{server.Port}/echo?x=1");
		Assert.Equal(WebSocketState.Open, client.State);

		await client.SendAsync(new ArraySegment<byte>(Encoding.UTF8.GetBytes("hello ŽŠ")), WebSocketMessageType.Text, true);
		var (textType, text) = await Receive(client);
		Assert.Equal(WebSocketMessageType.Text, textType);
		Assert.Equal("hello ŽŠ", Encoding.UTF8.GetString(text));

		byte[] big = Enumerable.Range(0, 100000).Select(i => (byte)(i % 251)).ToArray();
		await client.SendAsync(new ArraySegment<byte>(big, 0, 70000), WebSocketMessageType.Binary, false);
		await client.SendAsync(new ArraySegment<byte>(big, 70000, 30000), WebSocketMessageType.Binary, true);
		var (binaryType, binary) = await Receive(client);
		Assert.Equal(WebSocketMessageType.Binary, binaryType);
		Assert.Equal(big, binary);

		// the server answers the ping with a pong, which the next receive takes before the echo
		await client.SendPingAsync();
		await client.SendAsync(new ArraySegment<byte>(Encoding.UTF8.GetBytes("after ping")), WebSocketMessageType.Text, true);
		Assert.Equal("after ping", Encoding.UTF8.GetString((await Receive(client)).Item2));

		await client.CloseAsync(WebSocketCloseStatus.NormalClosure, "bye");
		var closed = await client.ReceiveAsync(new ArraySegment<byte>(new byte[16]));
		Assert.Equal(WebSocketMessageType.Close, closed.MessageType);
		Assert.Equal(WebSocketCloseStatus.NormalClosure, closed.CloseStatus);
		Assert.Equal("bye", closed.CloseStatusDescription);
		Assert.Equal(WebSocketState.Closed, client.State);
		Assert.Equal(NetCloseStatus.NormalClosure, serverSawClose);
		Assert.Equal("bye", serverSawDescription);
		Assert.Equal(3, received.Count);
	}

	// permessage-deflate (RFC 7692) asked for by the client and accepted by .NET's server: a message compressed by
	// the client is inflated by the server, the server's compressed echo is inflated by the client
	[Fact]
	public async Task PerMessageDeflateGoesBothWays()
	{
		string serverExtensions = null;
		await using var server = new TestServer(async (stream, head) =>
		{
			serverExtensions = HeaderOf(head, "Sec-WebSocket-Extensions");
			using var ws = await Accept(stream, head, "permessage-deflate; client_max_window_bits=15");
			var (type, data, _) = await ReceiveMessage(ws);
			await ws.SendAsync(data, type, true, CancellationToken.None);
			await ReceiveMessage(ws);
		});

		using var client = Unlicensed();
		client.Options.DangerousDeflateOptions = new Rebex.Net.WebSocketDeflateOptions();
		await client.ConnectAsync($"ws://127.0.0.1:{server.Port}/");
		string message = string.Concat(Enumerable.Repeat("compress me, ", 3000));
		await client.SendAsync(new ArraySegment<byte>(Encoding.UTF8.GetBytes(message)), WebSocketMessageType.Text, true);
		var (_, echo) = await Receive(client);

		await client.CloseAsync(WebSocketCloseStatus.NormalClosure, null);
		Assert.StartsWith("permessage-deflate", serverExtensions);
		Assert.Equal(message, Encoding.UTF8.GetString(echo));
	}

	// Sends queued behind one still going out keep their own compression flag: a message sent uncompressed, then a
	// compressed one started before it goes out, both arrive as sent
	[Fact]
	public async Task QueuedSendsKeepTheirCompressionFlag()
	{
		var messages = new List<byte[]>();
		byte[] plain = Encoding.UTF8.GetBytes(string.Concat(Enumerable.Repeat("sent as it is, ", 1000)));
		byte[] packed = Encoding.UTF8.GetBytes(string.Concat(Enumerable.Repeat("compress me, ", 1000)));
		await using (var server = new TestServer(async (stream, head) =>
		{
			using var ws = await Accept(stream, head, "permessage-deflate; client_max_window_bits=15");
			await Task.Delay(500);
			for (int i = 0; i < 3; i++)
				messages.Add((await ReceiveMessage(ws)).Item2);
			await ReceiveMessage(ws);
		}))
		{
			using var client = Unlicensed();
			client.Options.DangerousDeflateOptions = new Rebex.Net.WebSocketDeflateOptions();
			await client.ConnectAsync($"ws://127.0.0.1:{server.Port}/");
			byte[] big = new byte[16 << 20];
			await Task.WhenAll(
				client.SendAsync(new ArraySegment<byte>(big), WebSocketMessageType.Binary, WebSocketMessageFlags.EndOfMessage | WebSocketMessageFlags.DisableCompression),
				client.SendAsync(new ArraySegment<byte>(plain), WebSocketMessageType.Binary, WebSocketMessageFlags.EndOfMessage | WebSocketMessageFlags.DisableCompression),
				client.SendAsync(new ArraySegment<byte>(packed), WebSocketMessageType.Binary, WebSocketMessageFlags.EndOfMessage));
			await client.CloseAsync(WebSocketCloseStatus.NormalClosure, null);
		}
		Assert.Equal(3, messages.Count);
		Assert.Equal(plain, messages[1]);
		Assert.Equal(packed, messages[2]);
	}

	// wss:// over TLS (029's TlsSocket): the server's certificate checked by the client's verifier, a message
	// echoed through .NET's SslStream on the server side
	[Fact]
	public async Task SecureWebSocketOverTls()
	{
		using var cert = SelfSigned();
		await using var server = new TestServer(async (stream, head) =>
		{
			using var ws = await Accept(stream, head, null);
			var (type, data, _) = await ReceiveMessage(ws);
			await ws.SendAsync(data, type, true, CancellationToken.None);
			await ReceiveMessage(ws);
		}, cert);

		var verifier = new Verifier();
		using var client = Unlicensed();
		client.TlsParameters = new TlsParameters { CertificateVerifier = verifier };
		await client.ConnectAsync($"wss://localhost:{server.Port}/secure");
		await client.SendAsync(new ArraySegment<byte>(Encoding.UTF8.GetBytes("secret")), WebSocketMessageType.Text, true);

		Assert.Equal("secret", Encoding.UTF8.GetString((await Receive(client)).Item2));
		await client.CloseAsync(WebSocketCloseStatus.NormalClosure, null);
		Assert.Equal(cert.Thumbprint, verifier.SeenThumbprint);
		Assert.Equal("localhost", verifier.SeenCommonName);
	}

	// A redirect (302 with a relative Location) is followed to the WebSocket on the same server
	[Fact]
	public async Task RedirectIsFollowed()
	{
		await using var server = new TestServer(async (stream, head) =>
		{
			if (head.StartsWith("GET /old "))
			{
				await Write(stream, "HTTP/1.1 302 Found\r\nLocation: /new\r\nContent-Length: 0\r\n\r\n");
				return;
			}
			Assert.StartsWith("GET /new ", head);
			using var ws = await Accept(stream, head, null);
			var (type, data, _) = await ReceiveMessage(ws);
			await ws.SendAsync(data, type, true, CancellationToken.None);
			await ReceiveMessage(ws);
		});

		using var client = Unlicensed();
		await client.ConnectAsync($"ws://127.0.0.1:{server.Port}/old");
		await client.SendAsync(new ArraySegment<byte>(new byte[] { 1, 2, 3 }), WebSocketMessageType.Binary, true);
		Assert.Equal(new byte[] { 1, 2, 3 }, (await Receive(client)).Item2);
		await client.CloseAsync(WebSocketCloseStatus.NormalClosure, null);
	}

	// A handshake the server refuses is reported as WebSocketException: an HTTP error status, a plain 200 answer,
	// and a 101 answer whose Sec-WebSocket-Accept does not match the key sent
	[Fact]
	public async Task RefusedHandshakeIsReportedAsWebSocketException()
	{
		var answers = new[]
		{
			"HTTP/1.1 403 Forbidden\r\nContent-Length: 0\r\n\r\n",
			"HTTP/1.1 200 OK\r\nContent-Length: 0\r\n\r\n",
			"HTTP/1.1 101 Switching Protocols\r\nConnection: Upgrade\r\nUpgrade: websocket\r\nSec-WebSocket-Accept: AAAAAAAAAAAAAAAAAAAAAAAAAAA=\r\n\r\n",
		};
		var errors = new List<WebSocketException>();
		foreach (string answer in answers)
		{
			await using var server = new TestServer((stream, head) => Write(stream, answer));
			using var client = Unlicensed();
			errors.Add(await Assert.ThrowsAsync<WebSocketException>(() => client.ConnectAsync($"ws://127.0.0.1:{server.Port}/")));
			Assert.Equal(WebSocketState.Closed, client.State);
		}

		Assert.Contains("403 Forbidden", errors[0].Message);
		Assert.Equal(WebSocketError.HeaderError, errors[1].WebSocketErrorCode);
		Assert.Equal(WebSocketError.HeaderError, errors[2].WebSocketErrorCode);
		Assert.NotEqual(errors[1].Message, errors[2].Message);
	}

	// The client may close with the going-away status (1001), which the server receives
	[Fact]
	public async Task ClosesWithGoingAway()
	{
		NetCloseStatus? serverSawClose = null;
		await using (var server = new TestServer(async (stream, head) =>
		{
			using var ws = await Accept(stream, head, null);
			var (_, _, result) = await ReceiveMessage(ws);
			serverSawClose = result.CloseStatus;
			await ws.CloseOutputAsync(result.CloseStatus.Value, result.CloseStatusDescription, CancellationToken.None);
		}))
		{
			using var client = Unlicensed();
			await client.ConnectAsync($"ws://127.0.0.1:{server.Port}/");
			await client.CloseAsync(WebSocketCloseStatus.EndpointUnavailable, "leaving");
			await client.ReceiveAsync(new ArraySegment<byte>(new byte[16]));
		}
		Assert.Equal(NetCloseStatus.EndpointUnavailable, serverSawClose);
	}

	// A refused handshake closes the connection, whether the answer is an HTTP error (404) or a head that can't be
	// read: the server sees the end of the stream, not a socket left open
	[Fact]
	public async Task RefusedHandshakeClosesTheConnection()
	{
		foreach (string answer in new[] { "HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\n\r\n", "not http\r\n\r\n" })
		{
			int afterAnswer = -1;
			await using (var server = new TestServer(async (stream, head) =>
			{
				await Write(stream, answer);
				afterAnswer = await stream.ReadAsync(new byte[1], 0, 1).WaitAsync(TimeSpan.FromSeconds(5));
			}))
			{
				using var client = Unlicensed();
				await Assert.ThrowsAsync<WebSocketException>(() => client.ConnectAsync($"ws://127.0.0.1:{server.Port}/"));
			}
			Assert.Equal(0, afterAnswer);
		}
	}

	// The constructor checks the licence before anything else; the jobs are tried behind that check: the fields
	// it sets after the check are set here.
	private static WebSocketClient Unlicensed()
	{
		var client = (WebSocketClient)RuntimeHelpers.GetUninitializedObject(typeof(WebSocketClient));
		void Set(string name, object value) => typeof(WebSocketClient).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(client, value);
		Set("_options", new WebSocketClientOptions());
		Set("_settings", new WebSocketClientSettings());
		return client;
	}

	private static async Task<(WebSocketMessageType, byte[])> Receive(WebSocketClient client)
	{
		var data = new MemoryStream();
		var buffer = new byte[7000];
		while (true)
		{
			var result = await client.ReceiveAsync(new ArraySegment<byte>(buffer));
			data.Write(buffer, 0, result.Count);
			if (result.EndOfMessage)
				return (result.MessageType, data.ToArray());
		}
	}

	private static async Task<NetWebSocket> Accept(Stream stream, string head, string extensions)
	{
		string key = HeaderOf(head, "Sec-WebSocket-Key");
		string accept = Convert.ToBase64String(SHA1.HashData(Encoding.ASCII.GetBytes(key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
		await Write(stream, "HTTP/1.1 101 Switching Protocols\r\nConnection: Upgrade\r\nUpgrade: websocket\r\nSec-WebSocket-Accept: " + accept + "\r\n" +
			(extensions != null ? "Sec-WebSocket-Extensions: " + extensions + "\r\n" : "") + "\r\n");
		var options = new NetCreationOptions { IsServer = true, KeepAliveInterval = Timeout.InfiniteTimeSpan };
		if (extensions != null)
			options.DangerousDeflateOptions = new NetDeflateOptions();
		return NetWebSocket.CreateFromStream(stream, options);
	}

	private static async Task<(NetMessageType, byte[], System.Net.WebSockets.WebSocketReceiveResult)> ReceiveMessage(NetWebSocket ws)
	{
		var data = new MemoryStream();
		var buffer = new byte[8192];
		while (true)
		{
			var result = await ws.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
			data.Write(buffer, 0, result.Count);
			if (result.EndOfMessage)
				return (result.MessageType, data.ToArray(), result);
		}
	}

	private static string HeaderOf(string head, string name)
	{
		foreach (string line in head.Split("\r\n"))
		{
			if (line.StartsWith(name + ":", StringComparison.OrdinalIgnoreCase))
				return line.Substring(name.Length + 1).Trim();
		}
		return null;
	}

	private static Task Write(Stream stream, string text)
	{
		byte[] data = Encoding.ASCII.GetBytes(text);
		return stream.WriteAsync(data, 0, data.Length);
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
		public string SeenThumbprint { get; private set; }

		public string SeenCommonName { get; private set; }

		public TlsCertificateAcceptance Verify(TlsSocket socket, string commonName, CertificateChain certificateChain)
		{
			SeenThumbprint = ((X509Certificate2)certificateChain.LeafCertificate).Thumbprint;
			SeenCommonName = commonName;
			return TlsCertificateAcceptance.Accept;
		}
	}

	// A server on 127.0.0.1 (TLS when a certificate is given): each connection's request head is read and handed,
	// with the connection's stream, to the handler; failures of the handler fail the test when it is disposed.
	private sealed class TestServer : IAsyncDisposable
	{
		private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		private readonly List<Task> _connections = new List<Task>();
		private readonly Task _accepting;

		public TestServer(Func<Stream, string, Task> handler, X509Certificate2 certificate = null)
		{
			_listener.Start();
			_accepting = Task.Run(async () =>
			{
				while (true)
				{
					Socket socket;
					try { socket = await _listener.AcceptSocketAsync(); }
					catch (SocketException) { return; }
					catch (ObjectDisposedException) { return; }
					catch (InvalidOperationException) { return; }
					lock (_connections)
						_connections.Add(Serve(socket, handler, certificate));
				}
			});
		}

		public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

		private static async Task Serve(Socket socket, Func<Stream, string, Task> handler, X509Certificate2 certificate)
		{
			Stream stream = new NetworkStream(socket, true);
			if (certificate != null)
			{
				var ssl = new SslStream(stream);
				await ssl.AuthenticateAsServerAsync(certificate);
				stream = ssl;
			}
			using (stream)
			{
				var head = new List<byte>();
				var one = new byte[1];
				while (!(head.Count >= 4 && head[^4] == '\r' && head[^3] == '\n' && head[^2] == '\r' && head[^1] == '\n'))
				{
					if (await stream.ReadAsync(one, 0, 1) == 0)
						return;
					head.Add(one[0]);
				}
				await handler(stream, Encoding.ASCII.GetString(head.ToArray()));
			}
		}

		public async ValueTask DisposeAsync()
		{
			Task[] connections;
			lock (_connections)
				connections = _connections.ToArray();
			await Task.WhenAll(connections).WaitAsync(TimeSpan.FromSeconds(10));
			_listener.Stop();
			await _accepting;
		}
	}
}
