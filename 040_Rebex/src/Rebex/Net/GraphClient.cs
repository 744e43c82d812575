using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Rebex.IO;
using Rebex.Net.Authentication;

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
			PreparePatch(Session.EndpointUriBuilder().Append("messages", messageId, null));

			_http.Headers["Content-Type"] = "application/json";

			var wrapper = new LockingTextReader();
			// The payload copy is built only when debug logging is enabled, avoiding a second
			// buffer otherwise.
			StringWriter payloadLog = Log.IsEnabled(LogLevel.Debug) ? new StringWriter() : null;

			using (var writer = new JsonContentWriter(wrapper, EncodingTools.UTF8, payloadLog))
			{
				GraphJsonSerializer.Serialize(changes, writer);
				// Flush before disposal so the whole JSON body is in the wrapper before it is
				// uploaded.
				writer.Flush();
			}

			if (payloadLog != null)
			{
				Log.Write(LogLevel.Debug, "Graph", "Payload: {0}", payloadLog);
			}

			var content = await UploadAndGetResponseAsync(wrapper).ConfigureAwait(false);
			return new GraphMessageInfo(GraphSession.ParseJsonObject(content, GraphMessageFields.Default));
		}

		/// <summary>
		/// Moves a message into another folder.
		/// </summary>
		/// <param name="messageId">The identifier of the message to move.</param>
		/// <param name="destinationFolderId">The identifier of the folder where the message will be moved.</param>
		/// <returns>Instance of <see cref="GraphMessageInfo"/> describing the moved message.</returns>
		public async Task<GraphMessageInfo> MoveMessageAsync(GraphMessageId messageId, GraphFolderId destinationFolderId)
		{
			string uri = Session.EndpointUriBuilder().Append("messages", messageId.Id, "move");
			PreparePost(uri);

			_http.Headers["Content-Type"] = "application/json";

			// The shared builder is cleared first because it may hold text from an earlier
			// request.
			_jsonBuilder.Clear();
			_jsonBuilder.Append("{\"destinationId\":\"");
			// The folder id is inserted without JSON escaping, so an id containing a quote or
			// backslash yields malformed JSON.
			_jsonBuilder.Append(destinationFolderId.Id);
			_jsonBuilder.Append("\"}");

			var json = _jsonBuilder.ToString();

			Log.Write(LogLevel.Debug, "Graph", "Payload: {0}", json);

			var wrapper = new LockingTextReader();
			TextEncodingTools.WriteTextUtf8(wrapper, json);

			var content = await UploadAndGetResponseAsync(wrapper).ConfigureAwait(false);
			var dictionary = GraphSession.ParseJsonObject(content, GraphMessageFields.Default);

			var result = new GraphMessageInfo(dictionary);
			return result;
		}

		/// <summary>
		/// Sends an email defined by MIME using sendMail endpoint.
		/// </summary>
		/// <param name="stream">The stream containing the MIME message to send.</param>
		public async Task<object> SendMailAsync(Stream stream)
		{
			string uri = this.Session.EndpointUriBuilder().Append("sendMail", null, null);
			PreparePost(uri);

			_http.Headers["Content-Type"] = "text/plain";

			var wrapper = new BufferedContentStream();

			// The whole MIME stream is copied synchronously into a buffer and rewound so the
			// request reads it from the start.
			stream.CopyTo(wrapper);
			wrapper.Rewind();

			await SendRequestAsync(wrapper).ConfigureAwait(false);
			return EmptyResult;
		}
		/// <summary>
		/// Sends a draft message.
		/// </summary>
		/// <param name="messageId">The identifier of the draft message.</param>
		public async Task<object> SendMessageAsync(GraphMessageId messageId)
		{
			string uri = Session.EndpointUriBuilder().Append("messages", messageId.Id, "send");
			PreparePost(uri);

			// An empty body is still supplied because the send endpoint is a POST.
			var wrapper = new LockingTextReader();

			await SendRequestAsync(wrapper).ConfigureAwait(false);
			return EmptyResult;
		}

		/// <summary>
		/// By default, deletes the exchange message, and moves it to the Deleted items folder.
		/// Optional parameter 'permanent' allows directly deleting messages without moving them to the Deleted items folder.
		/// </summary>
		/// <param name="messageId">The identifier of the message to be deleted.</param>
		/// <param name="permanent">If true the message will be deleted permanently, otherwise it will be moved to the Deleted items folder.</param>
		public async Task<object> DeleteMessageAsync(GraphMessageId messageId, bool permanent)
		{
			Stream blankStream;

			// Permanent deletion uses a POST with an empty body; the normal delete uses DELETE
			// with no body at all.
			if (permanent)
			{
				PreparePost(Session.EndpointUriBuilder().Append("messages", messageId.Id, "permanentDelete"));
				blankStream = new LockingTextReader();
			}
			else
			{
				PrepareDelete(Session.EndpointUriBuilder().Append("messages", messageId.Id, null));
				blankStream = null;
			}

			string response = await SendRequestAsync(blankStream).ConfigureAwait(false);
			// A non-empty reply is only logged; the method still returns EmptyResult.
			if (!string.IsNullOrEmpty(response))
			{
				// this should not happen
				Log.Write(LogLevel.Debug, "Graph", "Unexpected response: {0}", response);
			}

			return EmptyResult;
		}

		/// <summary>
		/// Reads the response of the specified request as a string.
		/// </summary>
		private async Task<string> ReadResponseAsync(GraphRequest request)
		{
			return await _httpHelper.ReadStringAsync(request.GetResponse()).ConfigureAwait(false);
		}

		/// <summary>
		/// Closes the specified request.
		/// </summary>
		private async Task CloseRequestAsync(GraphRequest request)
		{
			await request.CloseAsync().ConfigureAwait(false);
		}

		/// <summary>
		/// Signals the end of an operation to its synchronization context and observes the finished task.
		/// </summary>
		private static void CompleteOperation(OperationSynchronizationContext context, Task completedTask)
		{
			((SynchronizationContext)context).OperationCompleted();
			// Observing the finished task keeps an unobserved exception from surfacing later.
			TaskObserver.Observe(completedTask);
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

			// resolve socket factory
			ISocketFactory socketFactory =
				SocketFactoryResolver.Resolve(SocketFactories, Log);

			// An explicitly set positive port wins; zero or negative falls back to the scheme
			// default from the URI, so 0 with https gives 443.
			int uriPort = (_port > 0) ? _port : baseUri.Port;

			// create connection
			var connection = new ProxyConnection(baseUri.Host, uriPort, _implicitTls, socketFactory);
			// During the connect phase the connection logs through a safe context; after success
			// line 236 switches it to the full log.
			connection.SetLog(Log.CreateSafeContext(), () => IsLoggingEnabled(LogLevel.Debug));
			connection.TransferTimeout = TransferTimeout;

			TlsParameters tlsParameters = _tls.GetTlsParameters(null, this, url, HciPreliminaryDecryptionFailed);
			// Only HTTP/1.1 is offered via ALPN, so the server cannot negotiate HTTP/2.
			tlsParameters.SetApplicationLayerProtocols(new string[] { "http/1.1" });

			connection.TlsParameters = tlsParameters;
			connection.TlsVersion = _tls.GetTlsVersion();
			connection.UseClientCertificates = _tls.UseClientCertificates;
			connection.SslEnableSilentClosure = _tls.SslEnableSilentClosure;

			// log connection info
			WriteLog(LogLevel.Info, "Graph", "Connecting to {0}://{1}:{2} using {3}.", httpScheme, url, uriPort, GetStreamDescription());
			UpdateStatus(NetworkOperation.Connect);

			// The context is captured before awaiting so the continuation can report completion to
			// the same context that started the connect.
			_sourceSafetySynchronizationContext = SynchronizationContext.Current;

			// The continuation signals completion to the captured context and, if the client is
			// still busy, interrupts the pending operation.
			Func<Task, Task> taskContinuation = (completedTask) =>
			{
				_sourceSafetySynchronizationContext.OperationCompleted();

				return IsBusy ? InterruptAsync() : Task.CompletedTask;
			};

			// try to establish a connection
			await TransportLayerDecorator.DecorateTransportLayerAsync(
				OperationTasks.Start(() => connection.ConnectAsync()), taskContinuation)
				.ConfigureAwait(false);

			connection.SetLog(Log, () => IsLoggingEnabled(LogLevel.Debug));

			// assign instance variables
			_http = connection;
			_httpHelper = new HttpClientAsyncHelper(null);
			ServerName = baseUri.Host;
			// ServerPort records the URI's port, not the overriding _port, so it can differ from
			// the port actually dialled.
			ServerPort = baseUri.Port;
		}

	}
}
