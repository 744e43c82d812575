/*
 * Async helpers that turn EWS FindItem, GetItem and FindFolder responses into the library's model
 * objects. The listing and search helpers await BeginFindItemTask, copy its paging data with
 * SetPageResult, and wrap each returned item. The search helpers return an empty last-page
 * collection without contacting the server when there is nothing to search for. The folder helpers
 * send a FindFolder request that matches display names equal to a path. They return null when
 * nothing matches and throw when more than one folder matches. The validation helpers reduce these
 * lookups to a bool.
 */
using System;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using Rebex.IO;
using Rebex.Mime;
using Rebex.Net.Protocol.Ews;

namespace Rebex.Net
{
	/// <summary>
	/// Provides methods for connecting to an Exchange Web Services server and executing Exchange Web Services (EWS) commands.
	/// </summary>
	/// <remarks>
	/// Before using Ews, make sure the <see cref="NetworkSession.Settings"/> property has been properly configured.
	/// </remarks>
	public partial class Ews : NetworkSession, IAsyncActionHost
	{
		#region async helpers

		private async IAsyncResult<EwsItemCollection> BeginListItemsTask(EwsFolderId folderId, EwsItemFields fields, EwsListView view)
		{
			// No search restriction or query text is passed, so this lists the folder's items
			// under the given view.
			var response = await BeginFindItemTask(folderId, fields, view, null, null).ConfigureAwait(false);

			var rootFolder = response.RootFolder.Item as ArrayOfRealItemsType;
			EwsItemCollection items = new EwsItemCollection();
			// Paging data is copied before the items are added, so callers get it even when the
			// page is empty.
			SetPageResult(items.PageResult, response);

			if (rootFolder.Items != null)
			{
				foreach (var item in rootFolder.Items)
				{
					// Message items get the richer EwsMessageInfo wrapper; all other item kinds
					// get the plain EwsItemInfo wrapper.
					var message = item as MessageType;
					if (message != null)
						items.Add(new EwsMessageInfo(message));
					else
						items.Add(new EwsItemInfo(item));
				}
			}

			return items;
		}

		private async IAsyncResult<EwsMessageCollection> BeginListMessagesTask(EwsFolderId folderId, EwsItemFields fields, EwsListView view)
		{
			var response = await BeginFindItemTask(folderId, fields, view, null, null).ConfigureAwait(false);

			var rootFolder = response.RootFolder.Item as ArrayOfRealItemsType;
			EwsMessageCollection items = new EwsMessageCollection();
			SetPageResult(items.PageResult, response);

			if (rootFolder.Items != null)
			{
				foreach (var item in rootFolder.Items)
				{
					EwsMessageInfo message;
					// Items that are not MessageType are converted with FromMessage, so every
					// entry in the returned collection is an EwsMessageInfo.
					if (item is MessageType)
						message = new EwsMessageInfo((MessageType)item);
					else
						message = EwsMessageInfo.FromMessage(item);
					items.Add(message);
				}
			}

			return items;
		}

		private async IAsyncResult<EwsItemCollection> BeginGetItemsTask(EwsFolderId folderId, EwsItemFields fields, EwsListView view, EwsSearchParameter[] parameters, string text)
		{
			// Counts the usable criteria. When parameters is non-null, only its non-null entries
			// count and text is ignored here. So an array holding only nulls yields an empty
			// result even if text is set.
			int count = 0;
			if (parameters != null)
			{
				foreach (var parameter in parameters)
				{
					if (parameter != null)
						count++;
				}
			}
			else if (!string.IsNullOrEmpty(text))
			{
				count++;
			}

			// With no criteria, the helper returns an empty collection marked as the last page
			// with a total of zero, and no request is sent.
			if (count == 0)
			{
				EwsItemCollection empty = new EwsItemCollection();
				empty.PageResult.IsLastPage = true;
				empty.PageResult.TotalItemCount = 0;
				return empty;
			}

			// All parameters are combined into one AND condition; when parameters is null, only
			// the text is passed to the request.
			EwsSearchParameter searchParameter = parameters == null ? null : EwsSearchParameter.And(parameters);
			var response = await BeginFindItemTask(folderId, fields, view, searchParameter, text).ConfigureAwait(false);

			var rootFolder = response.RootFolder.Item as ArrayOfRealItemsType;
			EwsItemCollection items = new EwsItemCollection();
			SetPageResult(items.PageResult, response);

			if (rootFolder.Items != null)
			{
				foreach (var item in rootFolder.Items)
				{
					var message = item as MessageType;
					if (message != null)
						items.Add(new EwsMessageInfo(message));
					else
						items.Add(new EwsItemInfo(item));
				}
			}

			return items;
		}

		private async IAsyncResult<EwsMessageCollection> BeginGetMessagesTask(EwsFolderId folderId, EwsItemFields fields, EwsListView view, EwsSearchParameter[] parameters, string text)
		{
			// Uses the same criteria count as BeginGetItemsTask, so the rule that text counts only
			// when parameters is null applies here too.
			int count = 0;
			if (parameters != null)
			{
				foreach (var parameter in parameters)
				{
					if (parameter != null)
						count++;
				}
			}
			else if (!string.IsNullOrEmpty(text))
			{
				count++;
			}

			if (count == 0)
			{
				EwsMessageCollection empty = new EwsMessageCollection();
				empty.PageResult.IsLastPage = true;
				empty.PageResult.TotalItemCount = 0;
				return empty;
			}

			EwsSearchParameter searchParameter = parameters == null ? null : EwsSearchParameter.And(parameters);
			var response = await BeginFindItemTask(folderId, fields, view, searchParameter, text).ConfigureAwait(false);

			var rootFolder = response.RootFolder.Item as ArrayOfRealItemsType;
			EwsMessageCollection items = new EwsMessageCollection();
			SetPageResult(items.PageResult, response);

			if (rootFolder.Items != null)
			{
				foreach (var item in rootFolder.Items)
				{
					var message = item as MessageType;
					if (message != null)
						items.Add(new EwsMessageInfo(message));
					else
						items.Add(EwsMessageInfo.FromMessage(item));
				}
			}

			return items;
		}

		private async IAsyncResult<bool> BeginValidateFolderIdTask(EwsFolderId folderId, string path)
		{
			// Asks for the IdOnly shape, because only the existence of a match matters; a null
			// result means no folder with that display name was found.
			var info = await BeginGetFolderTask(folderId, EwsTraversalScope.Shallow, path, DefaultShapeNamesType.IdOnly).ConfigureAwait(false);
			return info != null;
		}

		private async IAsyncResult<bool> BeginValidateItemIdTask(EwsFolderId id)
		{
			// The IdOnly shape keeps the response small, since only the presence of the item is
			// checked.
			var itemShape = new ResponseShapeType();
			itemShape.BaseShape = DefaultShapeNamesType.IdOnly;

			var request = new GetItemType();
			request.ItemIds = ToProtocolIds(id);
			request.ItemShape = itemShape;

			try
			{
				var response = await Binding.GetItemTask(request).ConfigureAwait(false);

				var message = ToEwsModel<ItemInfoResponseMessageType>(response);
				// A successful response that still carries no items is treated as not found.
				if (message.Items == null || message.Items.Length == 0)
					return false;
			}
			catch (EwsException x)
			{
				// while EWS typically uses ResponseClass == Error 
				// for both ResponseCode == ErrorItemNotFound and ErrorFolderNotFound,
				// there may by cases where batch request for a single item shows ResponseClass == Success
				// instead (we cannot spot that in advance, we have to execute the request first).

				if (x.Status == EwsExceptionStatus.ProtocolError && x.ProtocolCode == "ErrorItemNotFound")
					return false;

				// Every other error, including other protocol codes, reaches the caller unchanged.
				throw;
			}

			return true;
		}

		private async IAsyncResult<EwsFolderInfo> BeginGetFolderInfoTask(EwsFolderId folderId, EwsTraversalScope scope, string path)
		{
			// The same lookup as validation, but with AllProperties, so the returned EwsFolderInfo
			// is fully populated.
			return await BeginGetFolderTask(folderId, scope, path, DefaultShapeNamesType.AllProperties).ConfigureAwait(false);
		}

		private async IAsyncResult<EwsFolderInfo> BeginGetFolderTask(EwsFolderId folderId, EwsTraversalScope scope, string path, DefaultShapeNamesType shape)
		{
			var folderShape = new ResponseShapeType();
			folderShape.BaseShape = shape;

			var request = new FindFolderType();
			request.ParentFolderIds = ToProtocolIds(folderId);
			request.FolderShape = folderShape;
			// The scope decides how deep the search goes. With a deeper traversal, several nested
			// folders can share the display name and trigger the exception below.
			request.Traversal = ProtocolConverter.ToFolderQueryTraversal(scope);

			var displayNameField = PathBuilder.FieldUri(UnindexedFieldUriType.FolderDisplayName);
			var displayNameValue = PathBuilder.Constant(path);
			request.Restriction = new RestrictionType();
			// The restriction requires an exact display-name match with path, so a folder is found
			// by its name, not by its full path.
			request.Restriction.Item = RestrictionBuilder.IsEqualTo(displayNameField, displayNameValue);

			var response = await Binding.FindFolderTask(request).ConfigureAwait(false);

			var message = ToEwsModel<FindFolderResponseMessageType>(response);
			if (message.RootFolder == null)
				return null;

			var folders = message.RootFolder.Folders;
			if (folders == null || folders.Length == 0)
				return null;

			// Ambiguous matches are rejected instead of picking one. For example, two subfolders
			// both named "Archive" cause this exception.
			if (folders.Length > 1)
				throw new EwsException("Too many folders in response.", EwsExceptionStatus.UnexpectedResponse);

			var folder = folders[0];
			return new EwsFolderInfo(folder.FolderId, folder);
		}

		#endregion
	}
}
