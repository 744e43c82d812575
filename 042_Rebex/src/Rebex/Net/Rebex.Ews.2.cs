using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rebex.Mail;
using Rebex.Mime;

namespace Rebex.Net
{
	/// <summary>
	/// EWS client class. See <see cref="Ews"/> for methods and properties.
	/// </summary>
	public partial class Ews : NetworkSession, IDisposable
	{
		#region Methods

		/// <summary>
		/// Gets information about the specified folder.
		/// </summary>
		/// <param name="folderId">
		/// The folder id.
		/// </param>
		/// <returns>
		/// The folder metadata.
		/// </returns>
		public EwsFolderInfo GetFolderInfo(EwsFolderId folderId)
		{
			// The synchronous wrapper blocks on the asynchronous path using this session's I/O
			// mode. The catch rethrows the unwrapped exception, so callers see the original error
			// instead of an AggregateException.
			try
			{
				return Async.Join(GetFolderInfoAsync(folderId, this.ioMode));
			}
			catch (AggregateException ex)
			{
				throw Async.Unwrap(ex);
			}
		}

		/// <summary>
		/// Asynchronously gets information about the specified folder.
		/// </summary>
		/// <param name="folderId">
		/// The folder id.
		/// </param>
		/// <returns>
		/// The task object representing the asynchronous operation.
		/// The task result is the folder metadata.
		/// </returns>
		public async Task<EwsFolderInfo> GetFolderInfoAsync(EwsFolderId folderId)
		{
			CheckDisposed();
			try
			{
				// The public asynchronous entry points always run in AsyncMode.Asynchronous,
				// whatever I/O mode the session has.
				return await GetFolderInfoAsync(folderId, AsyncMode.Asynchronous).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				throw Async.Unwrap(ref ex);
			}
		}

		private async Task<EwsFolderInfo> GetFolderInfoAsync(EwsFolderId folderId, AsyncMode mode)
		{
			return await GetFolderInfoAsync(folderId, EwsBaseShape.Default).ConfigureAwait(false);
		}

		/// <summary>
		/// The caller picks the base shape. GetFolderInfo asks for the default shape, while
		/// CreateFolder asks for IdOnly because it needs only the resolved id.
		/// </summary>
		private async Task<EwsFolderInfo> GetFolderInfoAsync(EwsFolderId folderId, EwsBaseShape shape)
		{
			EwsFolderResponseShape folderShape = new EwsFolderResponseShape();
			folderShape.BaseShape = shape;

			EwsGetFolder request = new EwsGetFolder();
			request.FolderIds = ToEwsParentFolderId(folderId);
			request.FolderShape = folderShape;

			var result = await this.soapClient.GetFolderAsync(request).ConfigureAwait(false);
			var response = GetResponseMessage<EwsGetFolderResponse>(result);

			// Exactly one folder must come back for a single requested id. Both no folders and
			// more than one folder are treated as an unexpected response rather than picking one.
			if (response.Folders == null || response.Folders.Length == 0)
			{
				throw new EwsException("No folder in response.", EwsExceptionStatus.UnexpectedResponse);
			}
			if (response.Folders.Length > 1)
			{
				throw new EwsException("Too many folders in response.", EwsExceptionStatus.UnexpectedResponse);
			}

			EwsFolder folder = response.Folders[0];
			// Only the folder's own display name is used here. Unlike GetFolderList, no parent
			// path is built.
			return new EwsFolderInfo(folder.DisplayName, folder);
		}


		/// <summary>
		/// Gets information about folders in the specified folder.
		/// </summary>
		/// <param name="folderId">
		/// The parent folder id.
		/// </param>
		/// <param name="traversal">
		/// Specifies how deep the traversal should go when performing this action.
		/// </param>
		/// <returns>
		/// The list of folders.
		/// </returns>
		public IList<EwsFolderInfo> GetFolderList(EwsFolderId folderId, EwsTraversalScope traversal)
		{
			try
			{
				return Async.JoinNoCutting(GetFolderListAsync(folderId, traversal, this.ioMode));
			}
			catch (AggregateException ex)
			{
				throw Async.Unwrap(ex);
			}
		}

		/// <summary>
		/// Asynchronously gets information about folders in the specified folder.
		/// </summary>
		/// <param name="folderId">
		/// The parent folder id.
		/// </param>
		/// <param name="traversal">
		/// Specifies how deep the traversal should go when performing this action.
		/// </param>
		/// <returns>
		/// The task object representing the asynchronous operation.
		/// The task result is the list of folders.
		/// </returns>
		public async Task<IList<EwsFolderInfo>> GetFolderListAsync(EwsFolderId folderId, EwsTraversalScope traversal)
		{
			CheckDisposed();
			try
			{
				return await GetFolderListAsync(folderId, traversal, AsyncMode.Asynchronous).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				throw Async.Unwrap(ref ex);
			}
		}

		/// <summary>
		/// The mode argument is accepted for symmetry with the other private overloads. The body
		/// always awaits the SOAP client asynchronously.
		/// </summary>
		private async Task<IList<EwsFolderInfo>> GetFolderListAsync(EwsFolderId folderId, EwsTraversalScope traversal, AsyncMode mode)
		{
			EwsFolderResponseShape folderShape = new EwsFolderResponseShape();
			folderShape.BaseShape = EwsBaseShape.Default;

			EwsFindFolder request = new EwsFindFolder();
			request.Traversal = EwsTypeConverter.ToFolderQueryTraversal(traversal);
			request.FolderShape = folderShape;
			request.ParentFolder = ToEwsParentFolderId(folderId);

			var result = await this.soapClient.FindFolderAsync(request).ConfigureAwait(false);
			var response = GetResponseMessage<EwsFindFolderResponse>(result);

			// A missing root folder and a missing folder array are both errors. An empty array is
			// allowed and yields an empty list.
			if (response.RootFolder == null) throw new EwsException("Folder missing in response.", EwsExceptionStatus.UnexpectedResponse);

			var responseFolders = response.RootFolder.Folders;
			if (responseFolders == null) throw new EwsException("Folders missing in response.", EwsExceptionStatus.UnexpectedResponse);

			// Folders are indexed by id so each folder's parent chain can be walked inside this
			// result set.
			Dictionary<string, EwsFolder> folders = new Dictionary<string, EwsFolder>();
			// Dictionary.Add throws ArgumentException if the response contains the same folder id
			// twice.
			foreach (EwsFolder folder in responseFolders) folders.Add(folder.FolderId.Id, folder);

			List<EwsFolderInfo> infos = new List<EwsFolderInfo>();
			// The result follows dictionary enumeration order, which is not guaranteed to match
			// the order the server returned.
			foreach (EwsFolder folder in folders.Values)
			{
				string fullname = folder.DisplayName;
				EwsFolder parent = folder;
				// The walk prepends each ancestor's display name until it reaches a parent that is
				// not in the result. The requested parent folder is not part of the FindFolder
				// result, so paths are relative to it. For example, with parent P containing B,
				// and B containing C, C's full name is "B/C" and B's is "B".
				while (true)
				{
					// When the id is not found, TryGetValue sets parent to null, and that ends the
					// loop.
					folders.TryGetValue(parent.ParentFolderId.Id, out parent);
					if (parent == null) break;
					// Names are joined with "/" and nothing is escaped, so a display name that
					// contains "/" cannot be told apart from a nesting level.
					fullname = parent.DisplayName + "/" + fullname;
				}
				infos.Add(new EwsFolderInfo(fullname, folder));
			}

			return infos;
		}


		/// <summary>
		/// Gets information about updated folders in the specified folder.
		/// </summary>
		/// <param name="folderId">
		/// The parent folder.
		/// </param>
		/// <param name="syncState">
		/// Allows the Exchange server to identify changes that have occurred since the previous synchronization.
		/// Acquired sync state should be saved to be used in the next synchronization.
		/// If <c>null</c>, all folders are returned.
		/// </param>
		/// <returns>
		/// The updated folders.
		/// </returns>
		public EwsUpdatedFoldersInfo GetUpdatedFolders(EwsFolderId folderId, string syncState)
		{
			try
			{
				return Async.Join(GetUpdatedFoldersAsync(folderId, syncState, this.ioMode));
			}
			catch (AggregateException ex)
			{
				throw Async.Unwrap(ex);
			}
		}

		/// <summary>
		/// Asynchronously gets information about updated folders in the specified folder.
		/// </summary>
		/// <param name="folderId">
		/// The parent folder.
		/// </param>
		/// <param name="syncState">
		/// Allows the Exchange server to identify changes that have occurred since the previous synchronization.
		/// Acquired sync state should be saved to be used in the next synchronization.
		/// If <c>null</c>, all folders are returned.
		/// </param>
		/// <returns>
		/// The task object representing the asynchronous operation.
		/// The task result is the updated folders.
		/// </returns>
		public async Task<EwsUpdatedFoldersInfo> GetUpdatedFoldersAsync(EwsFolderId folderId, string syncState = null)
		{
			CheckDisposed();
			try
			{
				return await GetUpdatedFoldersAsync(folderId, syncState, AsyncMode.Asynchronous).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				throw Async.Unwrap(ref ex);
			}
		}

		private async Task<EwsUpdatedFoldersInfo> GetUpdatedFoldersAsync(EwsFolderId folderId, string syncState, AsyncMode mode)
		{
			EwsSyncFolderHierarchy request = new EwsSyncFolderHierarchy();
			request.FolderShape = new EwsFolderResponseShape();
			request.FolderShape.BaseShape = EwsBaseShape.Default;
			// An empty string is treated the same as null: no sync state is sent, and the server
			// reports the whole hierarchy.
			if (!string.IsNullOrEmpty(syncState)) request.SyncState = syncState;
			request.SyncFolderId = new EwsSyncFolderId();
			request.SyncFolderId.Item = ToEwsSyncFolderId(folderId);

			var result = await this.soapClient.SyncFolderHierarchyAsync(request).ConfigureAwait(false);
			var response = GetResponseMessage<EwsSyncFolderHierarchyResponse>(result);

			// The returned sync state should be stored by the caller and passed back on the next
			// call to receive only later changes.
			var info = new EwsUpdatedFoldersInfo(response.SyncState);
			// When the server omits IncludesLastItemInRange, IsLastResult keeps whatever default
			// EwsUpdatedFoldersInfo gives it.
			if (response.IncludesLastItemInRangeSpecified) info.IsLastResult = response.IncludesLastItemInRange;

			// Changes from the response are added to the info object before it is returned.
			this.NotifyFolders(response.Changes, info);

			return info;
		}


		/// <summary>
		/// Gets the specified folder.
		/// </summary>
		/// <param name="folderId">
		/// The id of folder to get.
		/// </param>
		/// <returns>
		/// The id of the updated folder. This id may be different from the input id when using folder names.
		/// </returns>
		public EwsFolderId CreateFolder(EwsFolderId folderId)
		{
			try
			{
				return Async.Join(CreateFolderAsync(folderId, this.ioMode));
			}
			catch (AggregateException ex)
			{
				throw Async.Unwrap(ex);
			}
		}

		/// <summary>
		/// Asynchronously gets the specified folder.
		/// </summary>
		/// <param name="folderId">
		/// The id of folder to get.
		/// </param>
		/// <returns>
		/// The task object representing the asynchronous operation.
		/// The task result is the id of the updated folder. This id may be different from the input id when using folder names.
		/// </returns>
		public async Task<EwsFolderId> CreateFolderAsync(EwsFolderId folderId)
		{
			CheckDisposed();
			try
			{
				return await CreateFolderAsync(folderId, AsyncMode.Asynchronous).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				throw Async.Unwrap(ref ex);
			}
		}

		private async Task<EwsFolderId> CreateFolderAsync(EwsFolderId folderId, AsyncMode mode)
		{
			// No folder is created here. The given id is resolved with an IdOnly GetFolder
			// request, and the server's id is returned, which can differ from the input when the
			// input was given by name.
			var folderInfo = await GetFolderInfoAsync(folderId, EwsBaseShape.IdOnly).ConfigureAwait(false);

			return folderInfo.Id;
		}

		/// <summary>
		/// Gets the id of the specified message item.
		/// </summary>
		/// <param name="folderId">
		/// The folder id.
		/// </param>
		/// <param name="itemInfo">
		/// The item info.
		/// </param>
		/// <returns>
		/// The message item id.
		/// </returns>
		public EwsItemId GetMessageItemId(EwsFolderId folderId, EwsItemInfo itemInfo)
		{
			try
			{
				return Async.Join(GetMessageItemIdAsync(folderId, itemInfo, this.ioMode));
			}
			catch (AggregateException ex)
			{
				throw Async.Unwrap(ex);
			}
		}

		/// <summary>
		/// Asynchronously gets the id of the specified message item.
		/// </summary>
		/// <param name="folderId">
		/// The folder id.
		/// </param>
		/// <param name="itemInfo">
		/// The item info.
		/// </param>
		/// <returns>
		/// The task object representing the asynchronous operation.
		/// The task result is the message item id.
		/// </returns>
		public async Task<EwsItemId> GetMessageItemIdAsync(EwsFolderId folderId, EwsItemInfo itemInfo)
		{
			CheckDisposed();
			try
			{
				return await GetMessageItemIdAsync(folderId, itemInfo, AsyncMode.Asynchronous).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				throw Async.Unwrap(ref ex);
			}
		}

		private async Task<EwsItemId> GetMessageItemIdAsync(EwsFolderId folderId, EwsItemInfo itemInfo, AsyncMode mode)
		{
			// IdOnly keeps the response down to the item id and change key.
			var response = await GetMessageXmlAsync(folderId, itemInfo.Id, EwsItemShape.IdOnly).ConfigureAwait(false);
			// The response must hold a single message for the one requested item.
			var message = GetSingleResponseMessage<EwsItemInfoResponseMessage>(response.ResponseMessages);
			// The change key is kept with the id, so the result identifies this particular version
			// of the item.
			return new EwsItemId(message.ItemId.Id, message.ItemId.ChangeKey);
		}


		/// <summary>
		/// Uploads a message to a specified folder.
		/// </summary>
		/// <param name="folderId">
		/// The folder id where the message should be uploaded.
		/// </param>
		/// <param name="message">
		/// The message which should be uploaded.
		/// </param>
		/// <returns>
		/// The uploaded message id.
		/// </returns>
		public EwsItemId UploadMessage(EwsFolderId folderId, MailMessage message)
		{
			try
			{
				return Async.Join(UploadMessageAsync(folderId, message, this.ioMode));
			}
			catch (AggregateException ex)
			{
				throw Async.Unwrap(ex);
			}
		}

		/// <summary>
		/// Uploads a message to a specified folder.
		/// </summary>
		/// <param name="folderId">
		/// The folder id where the message should be uploaded.
		/// </param>
		/// <param name="message">
		/// The message which should be uploaded.
		/// </param>
		/// <returns>
		/// The uploaded message id.
		/// </returns>
		public EwsItemId UploadMessage(EwsFolderId folderId, MimeMessage message)
		{
			try
			{
				return Async.Join(UploadMessageAsync(folderId, message, this.ioMode));
			}
			catch (AggregateException ex)
			{
				throw Async.Unwrap(ex);
			}
		}

		/// <summary>
		/// Asynchronously uploads a message to a specified folder.
		/// </summary>
		/// <param name="folderId">
		/// The folder id where the message should be uploaded.
		/// </param>
		/// <param name="message">
		/// The message which should be uploaded.
		/// </param>
		/// <returns>
		/// The task object representing the asynchronous operation.
		/// The task result is the uploaded message id.
		/// </returns>
		public async Task<EwsItemId> UploadMessageAsync(EwsFolderId folderId, MailMessage message)
		{
			CheckDisposed();
			try
			{
				return await UploadMessageAsync(folderId, message, AsyncMode.Asynchronous).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				throw Async.Unwrap(ref ex);
			}
		}

		private async Task<EwsItemId> UploadMessageAsync(EwsFolderId folderId, MailMessage message, AsyncMode mode)
		{
			// A MailMessage is converted to MIME first, so both upload overloads go through the
			// same CreateItemAsync call.
			var response = await CreateItemAsync(folderId, message.ToMimeMessage(), EwsItemShape.IdOnly, null).ConfigureAwait(false);
			// Exactly one created item is expected because one message is uploaded.
			var created = GetSingleResponseMessage<EwsCreateItemResponseMessage>(response.ResponseMessages);
			return new EwsItemId(created.ItemId.Id, created.ItemId.ChangeKey);
		}

		/// <summary>
		/// Asynchronously uploads a message to a specified folder.
		/// </summary>
		/// <param name="folderId">
		/// The folder id where the message should be uploaded.
		/// </param>
		/// <param name="message">
		/// The message which should be uploaded.
		/// </param>
		/// <returns>
		/// The task object representing the asynchronous operation.
		/// The task result is the uploaded message id.
		/// </returns>
		public async Task<EwsItemId> UploadMessageAsync(EwsFolderId folderId, MimeMessage message)
		{
			CheckDisposed();
			try
			{
				return await UploadMessageAsync(folderId, message, AsyncMode.Asynchronous).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				throw Async.Unwrap(ref ex);
			}
		}

		private async Task<EwsItemId> UploadMessageAsync(EwsFolderId folderId, MimeMessage message, AsyncMode mode)
		{
			// Only the id and change key of the new item are requested back.
			var response = await CreateItemAsync(folderId, message, EwsItemShape.IdOnly, null).ConfigureAwait(false);
			var created = GetSingleResponseMessage<EwsCreateItemResponseMessage>(response.ResponseMessages);
			return new EwsItemId(created.ItemId.Id, created.ItemId.ChangeKey);
		}
		#endregion
	}
}
