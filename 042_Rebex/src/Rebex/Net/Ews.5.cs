/*
 * Builds Exchange Web Services requests that add, fetch and delete attachments, resolve names,
 * rename folders and update item metadata, then turns the replies into library types. Each method
 * fills a native request object and awaits the matching proxy call. It reads the reply through
 * GetResponseMessage and checks that the expected payload is present, throwing EwsException
 * otherwise. Both ways of adding an attachment end in CreateAttachmentInternalAsync. The server
 * version in serverInfo decides whether the inline flag is sent and which metadata changes are
 * produced.
 */
using Rebex.Mail;
using Rebex.Mime;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
namespace Rebex.Net
{
	public partial class Ews : NetworkSession, IDisposable
	{
		private enum AuthenticationType
		{
			Certificate,
			ClientAccessToken
		}
		/// <summary>
		/// Converts a response message into an EwsItemInfo result; the constraints tie the input to
		/// IResponseMessage and the output to EwsItemInfo.
		/// </summary>
		private delegate TResult ResultTransformer<TItem, TResult>(TItem item) where TItem : IResponseMessage where TResult : EwsItemInfo;
		/// <summary>
		/// Asynchronously yields an EwsItemInfo result for a single item id.
		/// </summary>
		private delegate Task<TResult> SequenceTransformer<TResult>(EwsItemId itemId) where TResult : EwsItemInfo;
		/// <summary>
		/// The content stream is put into the request as given, and the request carries exactly one
		/// attachment for the parent item.
		/// </summary>
		private async Task<EwsAttachmentId> AddFileAttachmentInternalAsync(EwsItemId itemId, string name, Stream content, string contentType)
		{
			CreateAttachmentType request = new CreateAttachmentType();
			request.ParentItemId = Ews.GetNativeItemId(itemId);
			FileAttachmentType attachment = new FileAttachmentType();
			attachment.Name = name;
			attachment.Content = content;
			attachment.ContentType = contentType;
			request.Attachments = new AttachmentType[] { attachment };
			return await this.CreateAttachmentInternalAsync(request).ConfigureAwait(false);
		}
		private async Task<EwsAttachmentId> AddMessageAttachmentInternalAsync(EwsItemId itemId, MimeMessage message)
		{
			// The whole message is saved into memory, and its subject becomes the attachment name.
			MemoryStream stream = new MemoryStream();
			((MimeEntity)message).Save(stream);
			return await this.AddItemAttachmentInternalAsync(itemId, message.Subject, stream.ToArray()).ConfigureAwait(false);
		}
		private async Task<EwsAttachmentId> AddItemAttachmentInternalAsync(EwsItemId itemId, string name, byte[] data)
		{
			MessageType message = new MessageType();
			message.MimeContent = new MimeContentType();
			// The saved bytes travel base64-encoded inside a message item, with the character set
			// marked as UTF-8.
			message.MimeContent.CharacterSet = "UTF-8";
			message.MimeContent.Value = Convert.ToBase64String(data);
			ItemAttachmentType attachment = new ItemAttachmentType();
			attachment.Name = name;
			// The inline flag is sent only to Exchange 2013 or newer. Setting IsInlineSpecified
			// makes the false value part of the request; on older servers the field is left out.
			if (this.serverInfo.Version >= ExchangeVersionType.Exchange2013)
			{
				attachment.IsInline = false;
				attachment.IsInlineSpecified = true;
			}
			attachment.Item = message;
			attachment.ContentType = "message/rfc822";
			CreateAttachmentType request = new CreateAttachmentType();
			request.ParentItemId = Ews.GetNativeItemId(itemId);
			request.Attachments = new AttachmentType[] { attachment };
			return await this.CreateAttachmentInternalAsync(request).ConfigureAwait(false);
		}
		private async Task<Attachment> GetAttachmentInternalAsync(EwsAttachmentId attachmentId)
		{
			GetAttachmentType request = Ews.CreateGetAttachmentRequest(attachmentId);
			GetAttachmentResponseType response = await this.proxy.GetAttachmentAsync(request).ConfigureAwait(false);
			AttachmentInfoResponseMessageType message = this.GetResponseMessage<AttachmentInfoResponseMessageType>(response);
			// Only the first returned attachment is used, and a missing or empty array is treated
			// as an unexpected response.
			if (message.Attachments == null || message.Attachments.Length == 0)
			{
				throw new EwsException("Attachment was not received.", EwsExceptionStatus.UnexpectedResponse);
			}
			AttachmentType nativeAttachment = message.Attachments[0];
			Attachment attachment = null;
			if (nativeAttachment is FileAttachmentType)
			{
				FileAttachmentType fileAttachment = (FileAttachmentType)nativeAttachment;
				if (fileAttachment.Content == null)
				{
					throw new EwsException("Attachment has no data.", EwsExceptionStatus.UnexpectedResponse);
				}
				// File content is wrapped together with its name, and a null content type is
				// passed.
				attachment = new Attachment(fileAttachment.Content, fileAttachment.Name, (string)null, false);
			}
			else if (nativeAttachment is ItemAttachmentType)
			{
				ItemAttachmentType itemAttachment = (ItemAttachmentType)nativeAttachment;
				Stream stream = null;
				// An item attachment is only accepted with a MIME stream. Text in Value alone is
				// rejected as unsupported (OperationFailure), and neither form present counts as
				// UnexpectedResponse.
				if (itemAttachment.Item.MimeContent.Stream != null)
				{
					stream = itemAttachment.Item.MimeContent.Stream;
				}
				else
				{
					if (itemAttachment.Item.MimeContent.Value != null)
					{
						throw new EwsException("Attachment content is not supported.", EwsExceptionStatus.OperationFailure);
					}
					throw new EwsException("Attachment has no MIME data.", EwsExceptionStatus.UnexpectedResponse);
				}
				// The MIME stream is parsed into a MailMessage, which becomes an embedded-message
				// attachment.
				MailMessage mail = new MailMessage();
				mail.Load(stream);
				attachment = new Attachment(mail);
			}
			else
			{
				throw new EwsException("Attachment type is not supported.", EwsExceptionStatus.OperationFailure);
			}
			return attachment;
		}
		private async Task<object> DeleteAttachmentInternalAsync(EwsAttachmentId attachmentId)
		{
			// Only the id value is sent, and the reply is read just to check the outcome before
			// EmptyResult is returned.
			RequestAttachmentIdType id = new RequestAttachmentIdType();
			id.Id = attachmentId.GetNativeValue();
			DeleteAttachmentType request = new DeleteAttachmentType();
			request.AttachmentIds = new AttachmentIdBaseType[] { id };
			DeleteAttachmentResponseType response = await this.proxy.DeleteAttachmentAsync(request).ConfigureAwait(false);
			this.GetResponseMessage<DeleteAttachmentResponseMessageType>(response);
			return Ews.EmptyResult;
		}
		private async Task<IList<EwsResolvedName>> ResolveNameInternalAsync(string nameToResolve)
		{
			ResolveNamesType request = new ResolveNamesType();
			request.UnresolvedEntry = nameToResolve;
			// The search covers directory contacts and does not ask for full contact data.
			request.SearchScope = ResolveNamesSearchScopeType.ActiveDirectoryContacts;
			request.ReturnFullContactData = false;
			ResolveNamesResponseType response = await this.proxy.ResolveNamesAsync(request).ConfigureAwait(false);
			ResolveNamesResponseMessageType message = this.GetResponseMessage<ResolveNamesResponseMessageType>(response);
			if (message.ResolutionSet == null || message.ResolutionSet.Resolution == null)
			{
				throw new EwsException("Resolution set was not found in a ResolveName response.", EwsExceptionStatus.UnexpectedResponse);
			}
			List<EwsResolvedName> names = new List<EwsResolvedName>();
			// Resolutions without a mailbox are skipped, so the returned list can be empty even
			// when a resolution set is present.
			foreach (ResolutionType resolution in message.ResolutionSet.Resolution)
			{
				if (resolution.Mailbox != null)
				{
					names.Add(new EwsResolvedName(resolution));
				}
			}
			return names;
		}
		private async Task<EwsFolderId> RenameFolderInternalAsync(EwsFolderId folderId, string name)
		{
			// A single change sets just the folder's display name.
			FolderChangeType change = new FolderChangeType();
			change.FolderId = this.GetNativeFolderId(folderId);
			PathToUnindexedFieldType path = new PathToUnindexedFieldType();
			path.FieldURI = UnindexedFieldURIType.FolderDisplayName;
			FolderType folder = new FolderType();
			folder.DisplayName = name;
			SetFolderFieldType setField = new SetFolderFieldType();
			setField.Path = path;
			setField.Folder = folder;
			change.Updates = new FolderChangeDescriptionType[] { setField };
			UpdateFolderType request = new UpdateFolderType();
			request.FolderChanges = new FolderChangeType[] { change };
			UpdateFolderResponseType response = await this.proxy.UpdateFolderAsync(request).ConfigureAwait(false);
			FolderInfoResponseMessageType message = this.GetResponseMessage<FolderInfoResponseMessageType>(response);
			if (message.Folders == null)
			{
				throw new EwsException("Renamed folder was not found in the response.", EwsExceptionStatus.UnexpectedResponse);
			}
			// The first returned folder supplies both the id and the change key for the result.
			return new EwsFolderId(message.Folders[0].FolderId.Id, message.Folders[0].FolderId.ChangeKey);
		}
		private async Task<EwsItemId> UpdateItemMetadataInternalAsync(EwsItemId itemId, EwsItemMetadata metadata)
		{
			// With nothing to change, no request is sent and the result is built from itemId.Value
			// alone.
			if (!metadata.HasChanges)
			{
				return new EwsItemId(itemId.Value);
			}
			ItemChangeType change = new ItemChangeType();
			change.Item = Ews.GetNativeItemId(itemId);
			((ItemIdType)change.Item).ChangeKey = itemId.GetNativeChangeKey();
			// The metadata object turns its pending edits into field updates suited to the server
			// version.
			List<ItemChangeDescriptionType> updates = metadata.GetChanges(this.serverInfo.Version);
			change.Updates = updates.ToArray();
			UpdateItemType request = new UpdateItemType();
			// AlwaysOverwrite applies the updates regardless of conflicts. SaveOnly stores the
			// item without sending it, and the Specified flag makes the disposition part of the
			// request.
			request.ConflictResolution = ConflictResolutionType.AlwaysOverwrite;
			request.ItemChanges = new ItemChangeType[] { change };
			request.MessageDisposition = MessageDispositionType.SaveOnly;
			request.MessageDispositionSpecified = true;
			UpdateItemResponseType response = await this.proxy.UpdateItemAsync(request).ConfigureAwait(false);
			UpdateItemResponseMessageType message = this.GetResponseMessage<UpdateItemResponseMessageType>(response);
			if (message.Items == null || message.Items.Items == null || message.Items.Items.Length == 0)
			{
				throw new EwsException("Updated items was not found in the response.", EwsExceptionStatus.UnexpectedResponse);
			}
			// The first updated item's id and change key are returned.
			return new EwsItemId(message.Items.Items[0].ItemId.Id, message.Items.Items[0].ItemId.ChangeKey);
		}
	}
}
