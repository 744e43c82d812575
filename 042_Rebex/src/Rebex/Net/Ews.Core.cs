// Written from its callers (they stood nowhere in a generation that Rebex/Net/Rebex.Ews.2.cs can use): the Ews
// client's state, licence check, connect (Ews.2.cs's VerifyServerAsync: HEAD of /EWS/Services.wsdl), Basic login
// checked with a GetFolder of the root (Rebex.Ews.cs's PasswordLoginState), the helpers that Rebex.Ews.2.cs calls,
// and the public operations whose bodies stand only in the hidden-name dialect of Ews.cs or on the other SOAP models
// of Ews.2.cs-Ews.5.cs (their names and arguments are those of Ews.cs and Rebex/Legacy/EwsExtensions.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Xml.Linq;
using Rebex.Mail;
using Rebex.Mime;

namespace Rebex.Net
{
	public partial class Ews
	{
		private EwsHttpChannel channel;
		private EwsSoapClient soapClient;
		private AsyncMode ioMode;
		private bool disposed;

		/// <summary>Creates a client; the Ews product's licence is checked first.</summary>
		public Ews()
		{
			przdo.vdyep.onwkl(alvodor.ProductInfoProvider.GetProductInfo());
			Initialize();
		}

		private void Initialize()
		{
			ioMode = AsyncMode.Synchronous;
			Timeout = TimeSpan.FromSeconds(60);
			ServicePath = "/EWS/Exchange.asmx";
		}

		/// <summary>How long a request may take.</summary>
		public TimeSpan Timeout { get; set; }

		/// <summary>The path of the EWS endpoint on the server.</summary>
		public string ServicePath { get; set; }

		public bool IsConnected
		{
			get { return channel != null; }
		}

		public bool IsAuthenticated { get; private set; }

		private void CheckDisposed()
		{
			if (disposed)
			{
				throw new ObjectDisposedException(GetType().Name);
			}
		}

		private void CheckLoggedIn()
		{
			CheckDisposed();
			if (!IsAuthenticated)
			{
				throw new EwsException("Not logged in.", EwsExceptionStatus.LoginRequired);
			}
		}

		#region connect, login, disconnect

		public void Connect(string serverName)
		{
			Connect(serverName, 0, SslMode.Implicit);
		}

		public void Connect(string serverName, int serverPort, SslMode mode)
		{
			Async.Join(ConnectAsync(serverName, serverPort, mode));
		}

		public Task ConnectAsync(string serverName)
		{
			return ConnectAsync(serverName, 0, SslMode.Implicit);
		}

		/// <summary>Connects to the server (https unless mode is None) and checks that it answers as EWS.</summary>
		public async Task ConnectAsync(string serverName, int serverPort, SslMode mode)
		{
			CheckDisposed();
			if (string.IsNullOrEmpty(serverName))
			{
				throw new ArgumentNullException("serverName");
			}
			if (channel != null)
			{
				throw new InvalidOperationException("Already connected.");
			}
			var builder = new UriBuilder(mode == SslMode.None ? "http" : "https", serverName);
			if (serverPort > 0)
			{
				builder.Port = serverPort;
			}
			var candidate = new EwsHttpChannel(builder.Uri, Timeout);
			try
			{
				await VerifyServerAsync(candidate).ConfigureAwait(false);
			}
			catch
			{
				candidate.Dispose();
				throw;
			}
			ServerName = builder.Host;
			ServerPort = builder.Port;
		}

		/// <summary>HEAD of the service description: 200, 401 and 403 are an Exchange server's answers.</summary>
		private async Task VerifyServerAsync(EwsHttpChannel candidate)
		{
			using (var response = await candidate.HeadAsync("/EWS/Services.wsdl").ConfigureAwait(false))
			{
				switch (response.StatusCode)
				{
					case HttpStatusCode.OK:
					case HttpStatusCode.Unauthorized:
					case HttpStatusCode.Forbidden:
						break;
					default:
						throw new EwsException("Not an Exchange server.", EwsExceptionStatus.OperationFailure);
				}
			}
			channel = candidate;
			soapClient = new EwsSoapClient(channel, ServicePath);
		}

		public void Login(string userName, string password)
		{
			Async.Join(LoginAsync(userName, password));
		}

		/// <summary>Logs in with Basic authentication; the credentials are checked with a request for the root folder.</summary>
		public async Task LoginAsync(string userName, string password)
		{
			CheckDisposed();
			if (channel == null)
			{
				throw new EwsException("Not connected.", EwsExceptionStatus.ConnectionClosed);
			}
			if (userName == null)
			{
				throw new ArgumentNullException("userName");
			}
			channel.SetCredentials(userName, password ?? "");
			await GetFolderInfoAsync(EwsFolderId.Root, EwsBaseShape.IdOnly).ConfigureAwait(false);
			UserName = userName;
			IsAuthenticated = true;
		}

		public void Disconnect()
		{
			CheckDisposed();
			Close();
		}

		private void Close()
		{
			IsAuthenticated = false;
			soapClient = null;
			channel?.Dispose();
			channel = null;
		}

		public void Dispose()
		{
			if (!disposed)
			{
				Close();
				disposed = true;
			}
		}

		#endregion

		#region helpers of Rebex.Ews.2.cs

		private static EwsFolderIds ToEwsParentFolderId(EwsFolderId folderId)
		{
			if (folderId == null)
			{
				throw new ArgumentNullException("folderId");
			}
			return new EwsFolderIds(folderId);
		}

		private static EwsFolderId ToEwsSyncFolderId(EwsFolderId folderId)
		{
			return folderId;
		}

		/// <summary>The first response message as T; a message of the Error class is an EwsException with its code.</summary>
		private T GetResponseMessage<T>(EwsResponse response) where T : EwsResponseMessage, new()
		{
			if (response.ResponseMessages.Length == 0)
			{
				throw new EwsException("Response message missing in response.", EwsExceptionStatus.UnexpectedResponse);
			}
			return ReadResponseMessage<T>(response.ResponseMessages[0]);
		}

		private T GetSingleResponseMessage<T>(XElement[] messages) where T : EwsResponseMessage, new()
		{
			if (messages.Length != 1)
			{
				throw new EwsException("Unexpected number of response messages.", EwsExceptionStatus.UnexpectedResponse);
			}
			return ReadResponseMessage<T>(messages[0]);
		}

		private static T ReadResponseMessage<T>(XElement element) where T : EwsResponseMessage, new()
		{
			var message = new T();
			message.Read(element);
			if (message.IsError)
			{
				throw new EwsException(message.MessageText ?? message.ResponseCode, message.ResponseCode);
			}
			return message;
		}

		private void NotifyFolders(EwsFolderChange[] changes, EwsUpdatedFoldersInfo info)
		{
			if (changes == null)
			{
				return;
			}
			foreach (var change in changes)
			{
				switch (change.Kind)
				{
					case "Create":
						info.Created.Add(new EwsFolderInfo(change.Folder.DisplayName, change.Folder));
						break;
					case "Update":
						info.Updated.Add(new EwsFolderInfo(change.Folder.DisplayName, change.Folder));
						break;
					case "Delete":
						info.Deleted.Add(new EwsFolderId(change.FolderId.Id, change.FolderId.ChangeKey));
						break;
				}
			}
		}

		/// <summary>GetItem of one item in the given shape.</summary>
		private Task<EwsResponse> GetMessageXmlAsync(EwsFolderId folderId, EwsItemId itemId, EwsItemShape shape)
		{
			if (itemId == null)
			{
				throw new ArgumentNullException("itemId");
			}
			return soapClient.SendAsync(new EwsRawRequest("GetItem", shape.ToXml(), new XElement(EwsXml.M + "ItemIds", itemId.ToXml())));
		}

		/// <summary>
		/// CreateItem of a message from its MIME: saved into folderId, or, with a save folder, sent and its copy saved
		/// there.
		/// </summary>
		private Task<EwsResponse> CreateItemAsync(EwsFolderId folderId, MimeMessage message, EwsItemShape shape, EwsFolderId sendSaveFolderId)
		{
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			var data = new MemoryStream();
			message.Save(data);
			var item = new XElement(EwsXml.T + "Message", new XElement(EwsXml.T + "MimeContent", new XAttribute("CharacterSet", "UTF-8"), Convert.ToBase64String(data.ToArray())));
			EwsRawRequest request;
			if (sendSaveFolderId != null)
			{
				request = new EwsRawRequest("CreateItem", new XAttribute("MessageDisposition", "SendAndSaveCopy"),
					new XElement(EwsXml.M + "SavedItemFolderId", sendSaveFolderId.ToXml()), new XElement(EwsXml.M + "Items", item));
			}
			else
			{
				if (folderId == null)
				{
					throw new ArgumentNullException("folderId");
				}
				request = new EwsRawRequest("CreateItem", new XAttribute("MessageDisposition", "SaveOnly"),
					new XElement(EwsXml.M + "SavedItemFolderId", folderId.ToXml()), new XElement(EwsXml.M + "Items", item));
			}
			return soapClient.SendAsync(request);
		}

		private async Task<EwsResponseMessage> RequestAsync(string operation, params object[] content)
		{
			CheckLoggedIn();
			var response = await soapClient.SendAsync(new EwsRawRequest(operation, content)).ConfigureAwait(false);
			return GetResponseMessage<EwsResponseMessage>(response);
		}

		private static EwsFolderId SingleFolderId(EwsResponseMessage message)
		{
			if (message.Folders == null || message.Folders.Length == 0 || message.Folders[0].FolderId == null)
			{
				throw new EwsException("No folder in response.", EwsExceptionStatus.UnexpectedResponse);
			}
			return new EwsFolderId(message.Folders[0].FolderId.Id, message.Folders[0].FolderId.ChangeKey);
		}

		private static EwsItemId SingleItemId(EwsResponseMessage message)
		{
			if (message.ItemId == null)
			{
				throw new EwsException("No item in response.", EwsExceptionStatus.UnexpectedResponse);
			}
			return new EwsItemId(message.ItemId.Id, message.ItemId.ChangeKey);
		}

		#endregion

		#region folders

		public EwsFolderId CreateFolder(EwsFolderId parentId, string folderName)
		{
			return Async.Join(CreateFolderAsync(parentId, folderName));
		}

		/// <summary>Creates a folder of the given name in the parent folder.</summary>
		public async Task<EwsFolderId> CreateFolderAsync(EwsFolderId parentId, string folderName)
		{
			if (parentId == null)
			{
				throw new ArgumentNullException("parentId");
			}
			if (string.IsNullOrEmpty(folderName))
			{
				throw new ArgumentException("Folder name cannot be null or empty.", "folderName");
			}
			var message = await RequestAsync("CreateFolder", new XElement(EwsXml.M + "ParentFolderId", parentId.ToXml()),
				new XElement(EwsXml.M + "Folders", new XElement(EwsXml.T + "Folder", new XElement(EwsXml.T + "DisplayName", folderName)))).ConfigureAwait(false);
			return SingleFolderId(message);
		}

		public void DeleteFolder(EwsFolderId folderId)
		{
			Async.Join(DeleteFolderAsync(folderId));
		}

		/// <summary>Deletes the folder with its contents.</summary>
		public async Task DeleteFolderAsync(EwsFolderId folderId)
		{
			if (folderId == null)
			{
				throw new ArgumentNullException("folderId");
			}
			await RequestAsync("DeleteFolder", new XAttribute("DeleteType", "HardDelete"), new XElement(EwsXml.M + "FolderIds", folderId.ToXml())).ConfigureAwait(false);
		}

		public EwsFolderId MoveFolder(EwsFolderId folderId, EwsFolderId targetFolderId)
		{
			return Async.Join(MoveFolderAsync(folderId, targetFolderId));
		}

		public Task<EwsFolderId> MoveFolderAsync(EwsFolderId folderId, EwsFolderId targetFolderId)
		{
			return MoveOrCopyFolderAsync("MoveFolder", folderId, targetFolderId);
		}

		public EwsFolderId CopyFolder(EwsFolderId folderId, EwsFolderId targetFolderId)
		{
			return Async.Join(CopyFolderAsync(folderId, targetFolderId));
		}

		public Task<EwsFolderId> CopyFolderAsync(EwsFolderId folderId, EwsFolderId targetFolderId)
		{
			return MoveOrCopyFolderAsync("CopyFolder", folderId, targetFolderId);
		}

		private async Task<EwsFolderId> MoveOrCopyFolderAsync(string operation, EwsFolderId folderId, EwsFolderId targetFolderId)
		{
			if (folderId == null)
			{
				throw new ArgumentNullException("folderId");
			}
			if (targetFolderId == null)
			{
				throw new ArgumentNullException("targetFolderId");
			}
			var message = await RequestAsync(operation, new XElement(EwsXml.M + "ToFolderId", targetFolderId.ToXml()),
				new XElement(EwsXml.M + "FolderIds", folderId.ToXml())).ConfigureAwait(false);
			return SingleFolderId(message);
		}

		public void DeleteFolderContent(EwsFolderId folderId, EwsDeleteScope deleteSubfolders)
		{
			Async.Join(DeleteFolderContentAsync(folderId, deleteSubfolders));
		}

		/// <summary>Empties the folder: its items, and its subfolders too when the scope says so.</summary>
		public async Task DeleteFolderContentAsync(EwsFolderId folderId, EwsDeleteScope deleteSubfolders)
		{
			if (folderId == null)
			{
				throw new ArgumentNullException("folderId");
			}
			await RequestAsync("EmptyFolder", new XAttribute("DeleteType", "HardDelete"),
				new XAttribute("DeleteSubFolders", deleteSubfolders == EwsDeleteScope.ItemsAndSubfolders ? "true" : "false"),
				new XElement(EwsXml.M + "FolderIds", folderId.ToXml())).ConfigureAwait(false);
		}

		#endregion

		#region items

		public EwsMessageCollection GetMessageList(EwsFolderId folderId)
		{
			return Async.Join(GetMessageListAsync(folderId, null));
		}

		public EwsMessageCollection GetMessageList(EwsFolderId folderId, EwsPageView pageView)
		{
			return Async.Join(GetMessageListAsync(folderId, pageView));
		}

		/// <summary>Lists a page of the folder's items, newest first, each as a message info.</summary>
		public Task<EwsMessageCollection> GetMessageListAsync(EwsFolderId folderId, EwsPageView pageView = null)
		{
			return FindMessagesAsync(folderId, new EwsListView(pageView), null);
		}

		public EwsMessageCollection Search(EwsFolderId folderId, params EwsSearchParameter[] condition)
		{
			return Async.Join(SearchAsync(folderId, condition));
		}

		/// <summary>Lists the folder's items that meet every condition; with no condition, none.</summary>
		public async Task<EwsMessageCollection> SearchAsync(EwsFolderId folderId, params EwsSearchParameter[] condition)
		{
			if (condition == null || condition.All(c => c == null))
			{
				var empty = new EwsMessageCollection();
				empty.PageResult.IsLastPage = true;
				empty.PageResult.TotalItemCount = 0;
				return empty;
			}
			return await FindMessagesAsync(folderId, new EwsListView(), EwsSearchParameter.And(condition)).ConfigureAwait(false);
		}

		private async Task<EwsMessageCollection> FindMessagesAsync(EwsFolderId folderId, EwsListView view, EwsSearchParameter searchParameter)
		{
			if (folderId == null)
			{
				throw new ArgumentNullException("folderId");
			}
			var request = new List<object>
			{
				new XAttribute("Traversal", "Shallow"),
				new EwsItemShape(EwsBaseShape.Default, false).ToXml(),
				(view.PageView ?? EwsPageView.DefaultView).ToPagingElement(),
			};
			if (searchParameter != null)
			{
				request.Add(new XElement(EwsXml.M + "Restriction", searchParameter.Expression));
			}
			request.Add(new XElement(EwsXml.M + "SortOrder", new XElement(EwsXml.T + "FieldOrder",
				new XAttribute("Order", view.SortOrder.ToString()),
				new XElement(EwsXml.T + "FieldURI", new XAttribute("FieldURI", view.SortBy == EwsItemSortBy.SentDate ? "item:DateTimeSent" : "item:DateTimeReceived")))));
			request.Add(new XElement(EwsXml.M + "ParentFolderIds", folderId.ToXml()));

			var message = await RequestAsync("FindItem", request.ToArray()).ConfigureAwait(false);
			if (message.RootFolder == null)
			{
				throw new EwsException("Folder missing in response.", EwsExceptionStatus.UnexpectedResponse);
			}
			var items = new EwsMessageCollection();
			items.PageResult.IsLastPage = message.RootFolder.IncludesLastItemInRange;
			items.PageResult.TotalItemCount = message.RootFolder.TotalItemsInView;
			foreach (var item in message.RootFolder.Items ?? new EwsItem[0])
			{
				items.Add(new EwsMessageInfo(item));
			}
			return items;
		}

		public EwsMessageInfo GetMessageInfo(EwsItemId itemId)
		{
			return Async.Join(GetMessageInfoAsync(itemId));
		}

		/// <summary>A message's metadata with its attachments.</summary>
		public async Task<EwsMessageInfo> GetMessageInfoAsync(EwsItemId itemId)
		{
			CheckLoggedIn();
			var response = await GetMessageXmlAsync(null, itemId, new EwsItemShape(EwsBaseShape.AllProperties, false)).ConfigureAwait(false);
			var message = GetSingleResponseMessage<EwsItemInfoResponseMessage>(response.ResponseMessages);
			if (message.Items == null || message.Items.Length != 1)
			{
				throw new EwsException("No item in response.", EwsExceptionStatus.UnexpectedResponse);
			}
			return new EwsMessageInfo(message.Items[0]);
		}

		public void GetMessage(EwsItemId itemId, Stream output)
		{
			Async.Join(GetMessageAsync(itemId, output));
		}

		/// <summary>Writes the message's MIME to the stream.</summary>
		public async Task GetMessageAsync(EwsItemId itemId, Stream output)
		{
			if (output == null)
			{
				throw new ArgumentNullException("output");
			}
			byte[] mime = await GetMimeContentAsync(itemId).ConfigureAwait(false);
			await output.WriteAsync(mime, 0, mime.Length).ConfigureAwait(false);
		}

		public MimeMessage GetMimeMessage(EwsItemId itemId)
		{
			return Async.Join(GetMimeMessageAsync(itemId));
		}

		public async Task<MimeMessage> GetMimeMessageAsync(EwsItemId itemId)
		{
			var message = new MimeMessage();
			message.Load(new MemoryStream(await GetMimeContentAsync(itemId).ConfigureAwait(false)));
			return message;
		}

		public MailMessage GetMailMessage(EwsItemId itemId)
		{
			return Async.Join(GetMailMessageAsync(itemId));
		}

		public async Task<MailMessage> GetMailMessageAsync(EwsItemId itemId)
		{
			var message = new MailMessage();
			message.Load(new MemoryStream(await GetMimeContentAsync(itemId).ConfigureAwait(false)));
			return message;
		}

		private async Task<byte[]> GetMimeContentAsync(EwsItemId itemId)
		{
			CheckLoggedIn();
			var response = await GetMessageXmlAsync(null, itemId, EwsItemShape.MimeContent).ConfigureAwait(false);
			var message = GetSingleResponseMessage<EwsItemInfoResponseMessage>(response.ResponseMessages);
			if (message.Items == null || message.Items.Length != 1 || message.Items[0].MimeContent == null)
			{
				throw new EwsException("Item has no MIME data.", EwsExceptionStatus.UnexpectedResponse);
			}
			return message.Items[0].MimeContent;
		}

		public EwsItemId SendMessage(MailMessage message)
		{
			return Async.Join(SendMessageAsync(message));
		}

		public EwsItemId SendMessage(MimeMessage message)
		{
			return Async.Join(SendMessageAsync(message, null));
		}

		public Task<EwsItemId> SendMessageAsync(MailMessage message)
		{
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			return SendMessageAsync(message.ToMimeMessage(), null);
		}

		/// <summary>Sends the message; its copy is saved in saveFolderId, by default Sent Items.</summary>
		public async Task<EwsItemId> SendMessageAsync(MimeMessage message, EwsFolderId saveFolderId)
		{
			CheckLoggedIn();
			var response = await CreateItemAsync(null, message, EwsItemShape.IdOnly, saveFolderId ?? EwsFolderId.SentItems).ConfigureAwait(false);
			var created = GetSingleResponseMessage<EwsCreateItemResponseMessage>(response.ResponseMessages);
			return created.ItemId == null ? null : new EwsItemId(created.ItemId.Id, created.ItemId.ChangeKey);
		}

		public EwsItemId MoveItem(EwsItemId itemId, EwsFolderId folderId)
		{
			return Async.Join(MoveItemAsync(itemId, folderId));
		}

		public Task<EwsItemId> MoveItemAsync(EwsItemId itemId, EwsFolderId folderId)
		{
			return MoveOrCopyItemAsync("MoveItem", itemId, folderId);
		}

		public EwsItemId CopyItem(EwsItemId itemId, EwsFolderId folderId)
		{
			return Async.Join(CopyItemAsync(itemId, folderId));
		}

		public Task<EwsItemId> CopyItemAsync(EwsItemId itemId, EwsFolderId folderId)
		{
			return MoveOrCopyItemAsync("CopyItem", itemId, folderId);
		}

		private async Task<EwsItemId> MoveOrCopyItemAsync(string operation, EwsItemId itemId, EwsFolderId folderId)
		{
			if (itemId == null)
			{
				throw new ArgumentNullException("itemId");
			}
			if (folderId == null)
			{
				throw new ArgumentNullException("folderId");
			}
			var message = await RequestAsync(operation, new XElement(EwsXml.M + "ToFolderId", folderId.ToXml()),
				new XElement(EwsXml.M + "ItemIds", itemId.ToXml())).ConfigureAwait(false);
			return SingleItemId(message);
		}

		public void DeleteItem(EwsItemId itemId)
		{
			Async.Join(DeleteItemAsync(itemId, EwsDeleteMode.MoveToDeletedItems));
		}

		public void DeleteItem(EwsItemId itemId, EwsDeleteMode deleteMode)
		{
			Async.Join(DeleteItemAsync(itemId, deleteMode));
		}

		/// <summary>Deletes the item: into Deleted Items, or for good.</summary>
		public async Task DeleteItemAsync(EwsItemId itemId, EwsDeleteMode deleteMode = EwsDeleteMode.MoveToDeletedItems)
		{
			if (itemId == null)
			{
				throw new ArgumentNullException("itemId");
			}
			await RequestAsync("DeleteItem", new XAttribute("DeleteType", deleteMode == EwsDeleteMode.Permanent ? "HardDelete" : "MoveToDeletedItems"),
				new XElement(EwsXml.M + "ItemIds", itemId.ToXml())).ConfigureAwait(false);
		}

		#endregion

		#region attachments and names (Ews.5.cs's operations)

		public EwsAttachmentId AddAttachment(EwsItemId itemId, string name, Stream input, string contentType)
		{
			return Async.Join(AddAttachmentAsync(itemId, name, input, contentType));
		}

		/// <summary>Adds a file attachment to the item.</summary>
		public async Task<EwsAttachmentId> AddAttachmentAsync(EwsItemId itemId, string name, Stream input, string contentType = null)
		{
			if (input == null)
			{
				throw new ArgumentNullException("input");
			}
			var content = new MemoryStream();
			await input.CopyToAsync(content).ConfigureAwait(false);
			var attachment = new XElement(EwsXml.T + "FileAttachment", new XElement(EwsXml.T + "Name", name));
			if (contentType != null)
			{
				attachment.Add(new XElement(EwsXml.T + "ContentType", contentType));
			}
			attachment.Add(new XElement(EwsXml.T + "Content", Convert.ToBase64String(content.ToArray())));
			return await CreateAttachmentAsync(itemId, attachment).ConfigureAwait(false);
		}

		public EwsAttachmentId AddAttachment(EwsItemId itemId, MailMessage mail)
		{
			return Async.Join(AddAttachmentAsync(itemId, mail));
		}

		/// <summary>Attaches a message to the item (an item attachment of its MIME, as message/rfc822).</summary>
		public Task<EwsAttachmentId> AddAttachmentAsync(EwsItemId itemId, MailMessage mail)
		{
			if (mail == null)
			{
				throw new ArgumentNullException("mail");
			}
			var data = new MemoryStream();
			mail.ToMimeMessage().Save(data);
			var attachment = new XElement(EwsXml.T + "ItemAttachment", new XElement(EwsXml.T + "Name", mail.Subject),
				new XElement(EwsXml.T + "ContentType", "message/rfc822"),
				new XElement(EwsXml.T + "Message", new XElement(EwsXml.T + "MimeContent", new XAttribute("CharacterSet", "UTF-8"), Convert.ToBase64String(data.ToArray()))));
			return CreateAttachmentAsync(itemId, attachment);
		}

		private async Task<EwsAttachmentId> CreateAttachmentAsync(EwsItemId itemId, XElement attachment)
		{
			if (itemId == null)
			{
				throw new ArgumentNullException("itemId");
			}
			var message = await RequestAsync("CreateAttachment", new XElement(EwsXml.M + "ParentItemId", new XAttribute("Id", itemId.Value)),
				new XElement(EwsXml.M + "Attachments", attachment)).ConfigureAwait(false);
			if (message.Attachments == null || message.Attachments.Length == 0 || message.Attachments[0].AttachmentId == null)
			{
				throw new EwsException("Attachment id was not received.", EwsExceptionStatus.UnexpectedResponse);
			}
			return new EwsAttachmentId(message.Attachments[0].AttachmentId);
		}

		public Attachment GetAttachment(EwsAttachmentId attachmentId)
		{
			return Async.Join(GetAttachmentAsync(attachmentId));
		}

		/// <summary>Gets an attachment: a file's data, or an attached message.</summary>
		public async Task<Attachment> GetAttachmentAsync(EwsAttachmentId attachmentId)
		{
			if (attachmentId == null)
			{
				throw new ArgumentNullException("attachmentId");
			}
			var message = await RequestAsync("GetAttachment",
				new XElement(EwsXml.M + "AttachmentIds", new XElement(EwsXml.T + "AttachmentId", new XAttribute("Id", attachmentId.GetNativeValue())))).ConfigureAwait(false);
			if (message.Attachments == null || message.Attachments.Length == 0)
			{
				throw new EwsException("Attachment was not received.", EwsExceptionStatus.UnexpectedResponse);
			}
			var attachment = message.Attachments[0];
			if (attachment.IsFile)
			{
				if (attachment.Content == null)
				{
					throw new EwsException("Attachment has no data.", EwsExceptionStatus.UnexpectedResponse);
				}
				return new Attachment(new MemoryStream(attachment.Content), attachment.Name, attachment.ContentType);
			}
			if (attachment.Item.MimeContent == null)
			{
				throw new EwsException("Attachment has no MIME data.", EwsExceptionStatus.UnexpectedResponse);
			}
			var mail = new MailMessage();
			mail.Load(new MemoryStream(attachment.Item.MimeContent));
			return new Attachment(mail);
		}

		public void DeleteAttachment(EwsAttachmentId attachmentId)
		{
			Async.Join(DeleteAttachmentAsync(attachmentId));
		}

		public async Task DeleteAttachmentAsync(EwsAttachmentId attachmentId)
		{
			if (attachmentId == null)
			{
				throw new ArgumentNullException("attachmentId");
			}
			await RequestAsync("DeleteAttachment",
				new XElement(EwsXml.M + "AttachmentIds", new XElement(EwsXml.T + "AttachmentId", new XAttribute("Id", attachmentId.GetNativeValue())))).ConfigureAwait(false);
		}

		public IList<EwsResolvedName> ResolveNames(string name)
		{
			return Async.Join(ResolveNamesAsync(name));
		}

		/// <summary>Resolves a name (or a part of it) to the mailboxes it stands for; unresolved gives an empty list.</summary>
		public async Task<IList<EwsResolvedName>> ResolveNamesAsync(string name)
		{
			if (string.IsNullOrEmpty(name))
			{
				throw new ArgumentException("Name cannot be null or empty.", "name");
			}
			EwsResponseMessage message;
			try
			{
				message = await RequestAsync("ResolveNames", new XAttribute("ReturnFullContactData", "false"),
					new XAttribute("SearchScope", "ActiveDirectoryContacts"), new XElement(EwsXml.M + "UnresolvedEntry", name)).ConfigureAwait(false);
			}
			catch (EwsException ex) when (ex.ProtocolCode == "ErrorNameResolutionNoResults")
			{
				return new List<EwsResolvedName>();
			}
			if (message.Resolutions == null)
			{
				throw new EwsException("Resolution set was not found in a ResolveName response.", EwsExceptionStatus.UnexpectedResponse);
			}
			return message.Resolutions.Select(r => new EwsResolvedName(r)).ToList();
		}

		#endregion
	}
}
