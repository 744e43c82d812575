using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Rebex.Mail;

namespace Rebex.Net
{
	/// <summary>
	/// GraphClient's state, its requests on the HTTP layer, and the public methods over the *CoreAsync bodies of
	/// GraphClient.LoginAndFolders.cs and GraphClient.MessagesAndAttachments.cs (written from those bodies; they stood nowhere).
	/// </summary>
	public partial class GraphClient
	{
		internal static readonly object NoResult = null;

		private GraphUriBuilder urlBuilder;
		private IHttpChannel httpClient;
		private IHttpChannel connectingChannel;
		private StringBuilder rawRequestBuffer;
		private string authorization;
		private bool _implicitTls;
		private int _port;

		/// <summary>Creates a client; the Graph product's licence is checked first.</summary>
		public GraphClient()
		{
			przdo.vdyep.onwkl(rpolm.ProductInfoProvider.GetProductInfo());
			Initialize();
		}

		private void Initialize()
		{
			Settings = new GraphSettings();
			urlBuilder = new GraphUriBuilder(this);
			rawRequestBuffer = new StringBuilder();
			TransferTimeout = TimeSpan.FromSeconds(60);
		}

		/// <summary>Whether the client is logged in.</summary>
		public bool IsAuthenticated { get; private set; }

		/// <summary>Writes a log line through the session's LogWriter, when it takes the level.</summary>
		private void WriteLog(LogLevel level, string area, string format, params object[] args)
		{
			if (LogWriter != null && LogWriter.Level <= level)
			{
				LogWriter.Write(level, GetType(), InstanceId, area, args.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, args));
			}
		}

		private void WriteLogFormat(LogLevel level, string area, string format, params object[] args)
		{
			WriteLog(level, area, format, args);
		}

		/// <summary>The client's settings.</summary>
		public GraphSettings Settings { get; private set; }

		/// <summary>The version segment of the API's paths.</summary>
		public string ProtocolVersion => "v1.0";

		/// <summary>How long a request may take.</summary>
		public TimeSpan TransferTimeout { get; set; }

		/// <summary>Whether the client is connected.</summary>
		public bool IsConnected => httpClient != null;

		/// <summary>Connects to the server at <paramref name="url"/> (host, or host:port) on the given port, over TLS when <paramref name="implicitTls"/> is set.</summary>
		public Task ConnectAsync(string url, int port, bool implicitTls)
		{
			_port = port;
			_implicitTls = implicitTls;
			return ConnectAsync(url);
		}

		/// <summary>Logs on with an OAuth 2.0 access token; the token is checked with a request unless Settings.ValidateOAuthToken is off.</summary>
		public Task LoginAsync(string accessToken)
		{
			EnsureConnected();
			return HandleOAuth2Async(accessToken);
		}

		public Task<GraphFolderInfo> GetFolderInfoAsync(GraphFolderId folderId)
		{
			EnsureAuthenticated();
			return GetFolderInfoCoreAsync(folderId ?? throw new ArgumentNullException(nameof(folderId)));
		}

		/// <summary>Lists the folders at the top of the mailbox, or the child folders of <paramref name="folderId"/>.</summary>
		public Task<GraphFolderCollection> GetFoldersAsync(GraphFolderId folderId = null, GraphPageView pageView = null)
		{
			EnsureAuthenticated();
			return GetFoldersCoreAsync(folderId, pageView);
		}

		/// <summary>Creates a folder at the top of the mailbox, or under <paramref name="parentFolderId"/>.</summary>
		public Task<GraphFolderInfo> CreateFolderAsync(GraphFolderId parentFolderId, string displayName)
		{
			if (string.IsNullOrEmpty(displayName))
			{
				throw new ArgumentException("Folder name cannot be empty.", nameof(displayName));
			}
			EnsureAuthenticated();
			return CreateFolderCoreAsync(parentFolderId, displayName);
		}

		public Task DeleteFolderAsync(GraphFolderId folderId)
		{
			EnsureAuthenticated();
			return DeleteFolderCoreAsync(folderId ?? throw new ArgumentNullException(nameof(folderId)));
		}

		public Task<GraphMessageCollection> GetMessageListAsync(GraphFolderId folderId, GraphMessageFields fields = GraphMessageFields.Default, GraphPageView pageView = null)
		{
			EnsureAuthenticated();
			return GetMessagesCoreAsync(folderId, fields, pageView);
		}

		/// <summary>Lists the messages of a folder (or of the whole mailbox when <paramref name="folderId"/> is null) that the query selects.</summary>
		public Task<GraphMessageCollection> SearchAsync(GraphFolderId folderId, GraphMessageSearchQuery query)
		{
			EnsureAuthenticated();
			return GetMessagesCoreAsync(folderId, query ?? throw new ArgumentNullException(nameof(query)));
		}

		public Task<GraphMessageInfo> GetMessageInfoAsync(GraphMessageId messageId, GraphMessageInfoOptions options = null)
		{
			EnsureAuthenticated();
			return GetMessageCoreAsync(messageId ?? throw new ArgumentNullException(nameof(messageId)), options ?? new GraphMessageInfoOptions());
		}

		/// <summary>Downloads a message as MIME ($value) and reads it.</summary>
		public async Task<MailMessage> GetMailMessageAsync(GraphMessageId messageId)
		{
			EnsureAuthenticated();
			PrepareGetRequest((string)urlBuilder.InitializeUser().Resource(rpolm.ApiNames.Messages, messageId.Id, "$value"));
			using (Stream content = await DoStreamRequestAsync(null).ConfigureAwait(false))
			{
				var mail = new MailMessage();
				mail.Load(content);
				return mail;
			}
		}

		public Task<Attachment> GetMessageAttachmentAsync(GraphAttachmentId attachmentId)
		{
			EnsureAuthenticated();
			return GetMessageAttachmentCoreAsync(attachmentId ?? throw new ArgumentNullException(nameof(attachmentId)));
		}

		public Task<GraphAttachmentInfo> AddAttachmentAsync(GraphMessageId messageId, string path, GraphAddAttachmentOptions options = null)
		{
			EnsureAuthenticated();
			return AddAttachmentCoreAsync(messageId, path, options);
		}

		public Task<GraphAttachmentInfo> AddAttachmentAsync(GraphMessageId messageId, Stream content, GraphAddAttachmentOptions options = null)
		{
			EnsureAuthenticated();
			return AddAttachmentCoreAsync(messageId, content, options);
		}

		/// <summary>Adds a file attachment: its content goes base64 in the JSON attachment resource.</summary>
		private async Task<GraphAttachmentInfo> UploadAttachmentAsync(GraphMessageId message, Stream content, GraphAddAttachmentOptions options)
		{
			var buffer = new MemoryStream();
			await content.CopyToAsync(buffer).ConfigureAwait(false);
			var json = new JsonObject
			{
				["@odata.type"] = "#microsoft.graph.fileAttachment",
				["name"] = options.Name ?? "",
				["contentType"] = options.ContentType ?? "application/octet-stream",
				["isInline"] = options.IsInline,
				["contentBytes"] = Convert.ToBase64String(buffer.GetBuffer(), 0, (int)buffer.Length),
			};
			if (options.ContentId != null)
			{
				json["contentId"] = options.ContentId;
			}
			PreparePostRequest((string)urlBuilder.InitializeUser().Resource(rpolm.ApiNames.Messages, message.Id, rpolm.ApiNames.Attachments));
			httpClient.Headers["Content-Type"] = rpolm.ApiNames.Json;
			var body = new RequestBody();
			RequestBodyWriter.WriteString(body, json.ToJsonString());
			string response = await DoRequestAsync(body).ConfigureAwait(false);
			return new GraphAttachmentInfo(message, GraphJson.ParseObject(response));
		}

		/// <summary>Closes the connection.</summary>
		public async Task DisconnectAsync()
		{
			var channel = httpClient;
			httpClient = null;
			IsAuthenticated = false;
			if (channel != null)
			{
				await channel.DisposeAsync().ConfigureAwait(false);
			}
		}

		public void Dispose()
		{
			DisconnectAsync().GetAwaiter().GetResult();
		}

		public ValueTask DisposeAsync()
		{
			return new ValueTask(DisconnectAsync());
		}

		private void EnsureConnected()
		{
			if (httpClient == null)
			{
				throw new InvalidOperationException("Not connected to the server.");
			}
		}

		private void EnsureAuthenticated()
		{
			EnsureConnected();
			if (!IsAuthenticated)
			{
				throw new InvalidOperationException("Not logged in.");
			}
		}

		private void PrepareRequest(string method, string uri)
		{
			httpClient.SetMethod(method);
			httpClient.SetRequestUri(uri);
			if (authorization != null)
			{
				httpClient.Headers["Authorization"] = authorization;
			}
		}

		private void PrepareGetRequest(string uri) => PrepareRequest(rpolm.ApiNames.Get, uri);

		private void PreparePostRequest(string uri) => PrepareRequest(rpolm.ApiNames.Post, uri);

		private void PreparePatchRequest(string uri) => PrepareRequest(rpolm.ApiNames.PATCH, uri);

		private void PrepareDeleteRequest(string uri) => PrepareRequest(rpolm.ApiNames.Delete, uri);

		/// <summary>Sends the prepared request and returns the response's content as text.</summary>
		private async Task<string> DoRequestAsync(RequestBody body)
		{
			RawHttpResponse response = await SendPreparedAsync(body).ConfigureAwait(false);
			string content = await response.ReadContentAsync().ConfigureAwait(false);
			await response.CloseAsync().ConfigureAwait(false);
			return content;
		}

		/// <summary>Sends the prepared request and returns the response's content as a stream.</summary>
		private async Task<Stream> DoStreamRequestAsync(RequestBody body)
		{
			RawHttpResponse response = await SendPreparedAsync(body).ConfigureAwait(false);
			return await response.GetContentStreamAsync().ConfigureAwait(false);
		}

		/// <summary>Sends the prepared request; a status of 400 or more becomes a GraphException with the server's error code and message.</summary>
		private async Task<RawHttpResponse> SendPreparedAsync(RequestBody body)
		{
			EnsureConnected();
			RawHttpResponse response;
			try
			{
				response = await httpClient.GetResponseAsync(body).ConfigureAwait(false);
			}
			catch (System.Net.Http.HttpRequestException e)
			{
				throw new GraphException(e.Message, e, GraphExceptionStatus.ConnectionClosed);
			}
			catch (TaskCanceledException e)
			{
				throw new GraphException("The operation has timed out.", e, GraphExceptionStatus.Timeout);
			}

			int status = (int)response.StatusCode;
			if (status < 400)
			{
				return response;
			}

			string content = await response.ReadContentAsync().ConfigureAwait(false);
			await response.CloseAsync().ConfigureAwait(false);
			string code = null, message = null;
			try
			{
				var error = JsonNode.Parse(content)?["error"];
				code = (string)error?["code"];
				message = (string)error?["message"];
			}
			catch (System.Text.Json.JsonException)
			{
			}

			var kind = status == 429 || status == 503 || status == 504 ? GraphExceptionStatus.ApplicationThrottled : GraphExceptionStatus.ProtocolError;
			string text = string.Format(CultureInfo.InvariantCulture, "{0} ({1}): {2}", code ?? response.StatusCode.ToString(), status, message ?? content);
			WriteLog(LogLevel.Info, "Graph", "Request failed: {0}", text);
			throw GraphException.Create(text, response, kind, code, message);
		}
	}
}
