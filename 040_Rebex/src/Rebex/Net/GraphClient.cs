using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.Net
{
	/// <summary>
	/// Implements a client for the Microsoft Graph API.
	/// </summary>
	public partial class GraphClient : Rebex.Net.NetworkSession
	{
		/// <summary>
		/// Updates a message using the supplied changes.
		/// </summary>
		/// <param name="messageId">The identifier of the message to update.</param>
		/// <param name="changes">The changes serialized into the request body.</param>
		/// <returns>Instance of <see cref="GraphMessageInfo"/> returned by the server.</returns>
		private async Task<GraphMessageInfo> UpdateMessageAsync(string messageId, object changes)
		{
			PreparePatchRequest(urlBuilder.InitializeUser().Resource("messages", messageId, null));

			httpClient.Headers["Content-Type"] = "application/json";

			var wrapper = new RequestBody();
			string payload = System.Text.Json.JsonSerializer.Serialize(changes);
			RequestBodyWriter.WriteString(wrapper, payload);
			WriteLog(LogLevel.Debug, "Graph", "Payload: {0}", payload);

			var content = await DoRequestAsync(wrapper).ConfigureAwait(false);
			return new GraphMessageInfo(GraphMessageParser.Parse(content, GraphMessageFields.Default));
		}

		/// <summary>
		/// Moves a message into another folder.
		/// </summary>
		/// <param name="messageId">The identifier of the message to move.</param>
		/// <param name="destinationFolderId">The identifier of the folder where the message will be moved.</param>
		/// <returns>Instance of <see cref="GraphMessageInfo"/> describing the moved message.</returns>
		public async Task<GraphMessageInfo> MoveMessageAsync(GraphMessageId messageId, GraphFolderId destinationFolderId)
		{
			string uri = urlBuilder.InitializeUser().Resource("messages", messageId.Id, "move");
			PreparePostRequest(uri);

			httpClient.Headers["Content-Type"] = "application/json";

			// The shared builder is cleared first because it may hold text from an earlier
			// request.
			rawRequestBuffer.Clear();
			rawRequestBuffer.Append("{\"destinationId\":\"");
			// The folder id is inserted without JSON escaping, so an id containing a quote or
			// backslash yields malformed JSON.
			rawRequestBuffer.Append(destinationFolderId.Id);
			rawRequestBuffer.Append("\"}");

			var json = rawRequestBuffer.ToString();

			WriteLog(LogLevel.Debug, "Graph", "Payload: {0}", json);

			var wrapper = new RequestBody();
			RequestBodyWriter.WriteString(wrapper, json);

			var content = await DoRequestAsync(wrapper).ConfigureAwait(false);
			var dictionary = GraphMessageParser.Parse(content, GraphMessageFields.Default);

			return new GraphMessageInfo(dictionary);
		}

		/// <summary>
		/// Sends an email defined by MIME using sendMail endpoint.
		/// </summary>
		/// <param name="stream">The stream containing the MIME message to send.</param>
		public async Task<object> SendMailAsync(Stream stream)
		{
			string uri = this.urlBuilder.InitializeUser().Resource("sendMail", null, null);
			PreparePostRequest(uri);

			httpClient.Headers["Content-Type"] = "text/plain";

			var wrapper = new RequestBody();

			// The whole MIME stream is copied synchronously into a buffer and sent base64-encoded,
			// as the sendMail endpoint takes MIME.
			var mime = new MemoryStream();
			stream.CopyTo(mime);
			RequestBodyWriter.WriteString(wrapper, Convert.ToBase64String(mime.GetBuffer(), 0, (int)mime.Length));

			await DoRequestAsync(wrapper).ConfigureAwait(false);
			return NoResult;
		}
		/// <summary>
		/// Sends a draft message.
		/// </summary>
		/// <param name="messageId">The identifier of the draft message.</param>
		public async Task<object> SendMessageAsync(GraphMessageId messageId)
		{
			string uri = urlBuilder.InitializeUser().Resource("messages", messageId.Id, "send");
			PreparePostRequest(uri);

			// An empty body is still supplied because the send endpoint is a POST.
			var wrapper = new RequestBody();

			await DoRequestAsync(wrapper).ConfigureAwait(false);
			return NoResult;
		}

		/// <summary>
		/// By default, deletes the exchange message, and moves it to the Deleted items folder.
		/// Optional parameter 'permanent' allows directly deleting messages without moving them to the Deleted items folder.
		/// </summary>
		/// <param name="messageId">The identifier of the message to be deleted.</param>
		/// <param name="permanent">If true the message will be deleted permanently, otherwise it will be moved to the Deleted items folder.</param>
		public async Task<object> DeleteMessageAsync(GraphMessageId messageId, bool permanent)
		{
			RequestBody blankStream;

			// Permanent deletion uses a POST with an empty body; the normal delete uses DELETE
			// with no body at all.
			if (permanent)
			{
				PreparePostRequest(urlBuilder.InitializeUser().Resource("messages", messageId.Id, "permanentDelete"));
				blankStream = new RequestBody();
			}
			else
			{
				PrepareDeleteRequest(urlBuilder.InitializeUser().Resource("messages", messageId.Id, null));
				blankStream = null;
			}

			string response = await DoRequestAsync(blankStream).ConfigureAwait(false);
			// A non-empty reply is only logged; the method still returns EmptyResult.
			if (!string.IsNullOrEmpty(response))
			{
				// this should not happen
				WriteLog(LogLevel.Debug, "Graph", "Unexpected response: {0}", response);
			}

			return NoResult;
		}

		/// <summary>
		/// Reads the response of the specified request as a string.
		/// </summary>
		private async Task<string> ReadResponseAsync(RawHttpResponse response)
		{
			return await response.ReadContentAsync().ConfigureAwait(false);
		}

		/// <summary>
		/// Closes the specified request.
		/// </summary>
		private async Task CloseRequestAsync(RawHttpResponse response)
		{
			await response.CloseAsync().ConfigureAwait(false);
		}

		/// <summary>
		/// Signals the end of an operation to its synchronization context and observes the finished task.
		/// </summary>
		private static void CompleteOperation(SynchronizationContext context, Task completedTask)
		{
			context.OperationCompleted();
			// Observing the finished task keeps an unobserved exception from surfacing later.
			_ = completedTask.Exception;
		}

		/// <summary>
		/// Wraps a typed callback into a callback accepting an object state.
		/// </summary>
		private static Action<object> ToStateCallback<T>(Action<T> callback)
		{
			// The cast throws InvalidCastException if the state is not a T.
			return state => callback((T)state);
		}

		/// <summary>
		/// Connects this instance of GraphClient to the specified HTTP server.
		/// </summary>
		/// <param name="url">The URI of the server to connect to.</param>
		/// <returns>
		/// A <see cref="System.Threading.Tasks.Task"/> representing the operation.
		/// </returns>
		public virtual async Task ConnectAsync(string url)
		{
			// The current culture is captured per connect, so later formatting follows the
			// caller's culture at connect time, not at construction.
			Settings.Culture = CultureInfo.CurrentCulture;

			// select protocol scheme
			var httpScheme = _implicitTls
				? "https"
				: "http";

			// generate the complete URI
			Uri baseUri = new Uri(httpScheme + Uri.SchemeDelimiter + url);

			// An explicitly set positive port wins; zero or negative falls back to the scheme
			// default from the URI, so 0 with https gives 443.
			int uriPort = (_port > 0) ? _port : baseUri.Port;

			// create connection (HTTP on .NET's HttpClient, which also does the TLS)
			var connection = new HttpClientChannel(new UriBuilder(baseUri) { Port = uriPort }.Uri, TransferTimeout);

			// log connection info
			WriteLog(LogLevel.Info, "Graph", "Connecting to {0}://{1}:{2}.", httpScheme, url, uriPort);

			// try to establish a connection; a failed one is disposed
			this.connectingChannel = connection;
			Task connectTask = ConnectCoreAsync(connection, _implicitTls);
			try
			{
				await connectTask.ConfigureAwait(false);
			}
			finally
			{
				await CompleteConnectAsync(connectTask, connection).ConfigureAwait(false);
			}

			// assign instance variables
			httpClient = connection;
			ServerName = baseUri.Host;
			ServerPort = uriPort;
		}

	}
}
