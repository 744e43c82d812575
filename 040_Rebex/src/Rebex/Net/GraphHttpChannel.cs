using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

// GraphClient's HTTP layer (IHttpChannel, RawHttpResponse, RequestBody), written from its calls on .NET's HttpClient.
namespace Rebex.Net
{
	/// <summary>A connection to the server that sends one request at a time.</summary>
	internal interface IHttpChannel : IAsyncDisposable
	{
		/// <summary>The next request's headers.</summary>
		WebHeaderCollection Headers { get; }

		Task ConnectAsync();

		void SetRequestUri(string pathAndQuery);

		void SetMethod(string method);

		Task<RawHttpResponse> GetResponseAsync(RequestBody body = null);
	}

	/// <summary>A request's content.</summary>
	internal sealed class RequestBody
	{
		internal readonly MemoryStream Content = new MemoryStream();
	}

	internal static class RequestBodyWriter
	{
		public static void WriteString(RequestBody body, string text)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(text);
			body.Content.Write(bytes, 0, bytes.Length);
		}
	}

	/// <summary>The server's response: its status, headers and content.</summary>
	internal sealed class RawHttpResponse
	{
		private readonly HttpResponseMessage message;

		public RawHttpResponse(HttpResponseMessage message)
		{
			this.message = message;
			foreach (var header in message.Headers)
			{
				Headers[header.Key] = string.Join(",", header.Value);
			}
			foreach (var header in message.Content.Headers)
			{
				Headers[header.Key] = string.Join(",", header.Value);
			}
		}

		public HttpStatusCode StatusCode => message.StatusCode;

		public WebHeaderCollection Headers { get; } = new WebHeaderCollection();

		public Task<string> ReadContentAsync()
		{
			return message.Content.ReadAsStringAsync();
		}

		public Task<Stream> GetContentStreamAsync()
		{
			return message.Content.ReadAsStreamAsync();
		}

		public Task CloseAsync()
		{
			message.Dispose();
			return Task.CompletedTask;
		}
	}

	/// <summary>IHttpChannel on .NET's HttpClient, to one server.</summary>
	internal sealed class HttpClientChannel : IHttpChannel
	{
		private readonly Uri baseUri;
		private readonly HttpClient client;
		private string method = "GET";
		private string requestUri = "/";

		public HttpClientChannel(Uri baseUri, TimeSpan timeout)
		{
			this.baseUri = baseUri;
			client = new HttpClient { Timeout = timeout };
		}

		public WebHeaderCollection Headers { get; private set; } = new WebHeaderCollection();

		/// <summary>Opens (and closes) a TCP connection to see that the server is there; HttpClient keeps its own.</summary>
		public async Task ConnectAsync()
		{
			using (var socket = new Socket(SocketType.Stream, ProtocolType.Tcp))
			{
				await socket.ConnectAsync(baseUri.Host, baseUri.Port).ConfigureAwait(false);
			}
		}

		public void SetRequestUri(string pathAndQuery)
		{
			requestUri = pathAndQuery;
		}

		public void SetMethod(string method)
		{
			this.method = method;
			Headers = new WebHeaderCollection();
		}

		public async Task<RawHttpResponse> GetResponseAsync(RequestBody body = null)
		{
			var request = new HttpRequestMessage(new HttpMethod(method), new Uri(baseUri, requestUri));
			if (body != null)
			{
				request.Content = new ByteArrayContent(body.Content.ToArray());
			}
			foreach (string name in Headers.AllKeys)
			{
				if (string.Equals(name, "Content-Type", StringComparison.OrdinalIgnoreCase))
				{
					request.Content = request.Content ?? new ByteArrayContent(Array.Empty<byte>());
					request.Content.Headers.TryAddWithoutValidation(name, Headers[name]);
				}
				else
				{
					request.Headers.TryAddWithoutValidation(name, Headers[name]);
				}
			}
			var response = await client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false);
			return new RawHttpResponse(response);
		}

		public ValueTask DisposeAsync()
		{
			client.Dispose();
			return default;
		}
	}
}
