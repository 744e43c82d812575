// Written from its callers (Rebex/Net/Rebex.Ews.2.cs and Ews.Core.cs): the SOAP requests and response messages of
// the built Ews client, with their serializer on System.Xml.Linq (the first commit's serializer generations stand on
// cores that stand nowhere: see part.props), and the soap client that posts them over EwsHttpChannel.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Rebex.Net
{
	/// <summary>The properties a folder or item comes back with.</summary>
	internal enum EwsBaseShape
	{
		IdOnly,
		Default,
		AllProperties,
	}

	/// <summary>The item shape asked for by the item requests.</summary>
	internal sealed class EwsItemShape
	{
		public static readonly EwsItemShape IdOnly = new EwsItemShape(EwsBaseShape.IdOnly, false);
		public static readonly EwsItemShape MimeContent = new EwsItemShape(EwsBaseShape.IdOnly, true);

		public EwsItemShape(EwsBaseShape baseShape, bool includeMimeContent)
		{
			BaseShape = baseShape;
			IncludeMimeContent = includeMimeContent;
		}

		public EwsBaseShape BaseShape { get; }

		public bool IncludeMimeContent { get; }

		public XElement ToXml()
		{
			var shape = new XElement(EwsXml.M + "ItemShape", new XElement(EwsXml.T + "BaseShape", BaseShape.ToString()));
			if (IncludeMimeContent)
			{
				shape.Add(new XElement(EwsXml.T + "IncludeMimeContent", "true"));
			}
			return shape;
		}
	}

	internal sealed class EwsFolderResponseShape
	{
		public EwsBaseShape BaseShape;

		public XElement ToXml()
		{
			return new XElement(EwsXml.M + "FolderShape", new XElement(EwsXml.T + "BaseShape", BaseShape.ToString()));
		}
	}

	/// <summary>A folder or item id as the server gives it (FolderId, ParentFolderId, ItemId).</summary>
	internal sealed class EwsNativeId
	{
		public string Id;
		public string ChangeKey;

		public static EwsNativeId Read(XElement element)
		{
			if (element == null)
			{
				return null;
			}
			return new EwsNativeId { Id = (string)element.Attribute("Id"), ChangeKey = (string)element.Attribute("ChangeKey") };
		}
	}

	/// <summary>The folder ids a request names: distinguished folders by name, the others by id.</summary>
	internal sealed class EwsFolderIds
	{
		private readonly EwsFolderId[] ids;

		public EwsFolderIds(params EwsFolderId[] ids)
		{
			this.ids = ids;
		}

		public IEnumerable<XElement> ToXml()
		{
			return ids.Select(id => id.ToXml());
		}
	}

	internal sealed class EwsSyncFolderId
	{
		public EwsFolderId Item;
	}

	internal static class EwsTypeConverter
	{
		public static string ToFolderQueryTraversal(EwsTraversalScope scope)
		{
			return scope == EwsTraversalScope.Deep ? "Deep" : "Shallow";
		}
	}

	/// <summary>A request: the element of its operation in the SOAP body.</summary>
	internal abstract class EwsRequest
	{
		public abstract XElement ToXml();
	}

	/// <summary>A request whose element the client builds itself.</summary>
	internal sealed class EwsRawRequest : EwsRequest
	{
		private readonly XElement body;

		public EwsRawRequest(string operation, params object[] content)
		{
			body = new XElement(EwsXml.M + operation, content);
		}

		public override XElement ToXml()
		{
			return body;
		}
	}

	internal sealed class EwsGetFolder : EwsRequest
	{
		public EwsFolderIds FolderIds;
		public EwsFolderResponseShape FolderShape;

		public override XElement ToXml()
		{
			return new XElement(EwsXml.M + "GetFolder", FolderShape.ToXml(), new XElement(EwsXml.M + "FolderIds", FolderIds.ToXml()));
		}
	}

	internal sealed class EwsFindFolder : EwsRequest
	{
		public string Traversal;
		public EwsFolderResponseShape FolderShape;
		public EwsFolderIds ParentFolder;

		public override XElement ToXml()
		{
			return new XElement(EwsXml.M + "FindFolder", new XAttribute("Traversal", Traversal), FolderShape.ToXml(),
				new XElement(EwsXml.M + "ParentFolderIds", ParentFolder.ToXml()));
		}
	}

	internal sealed class EwsSyncFolderHierarchy : EwsRequest
	{
		public EwsFolderResponseShape FolderShape;
		public string SyncState;
		public EwsSyncFolderId SyncFolderId;

		public override XElement ToXml()
		{
			var request = new XElement(EwsXml.M + "SyncFolderHierarchy", FolderShape.ToXml());
			if (SyncFolderId != null && SyncFolderId.Item != null)
			{
				request.Add(new XElement(EwsXml.M + "SyncFolderId", SyncFolderId.Item.ToXml()));
			}
			if (SyncState != null)
			{
				request.Add(new XElement(EwsXml.M + "SyncState", SyncState));
			}
			return request;
		}
	}

	/// <summary>A folder of a response.</summary>
	internal sealed class EwsFolder
	{
		public EwsNativeId FolderId;
		public EwsNativeId ParentFolderId;
		public string DisplayName;
		public string FolderClass;
		public int TotalCount;
		public int ChildFolderCount;
		public int UnreadCount;

		public static EwsFolder Read(XElement element)
		{
			return new EwsFolder
			{
				FolderId = EwsNativeId.Read(element.Element(EwsXml.T + "FolderId")),
				ParentFolderId = EwsNativeId.Read(element.Element(EwsXml.T + "ParentFolderId")) ?? new EwsNativeId(),
				DisplayName = (string)element.Element(EwsXml.T + "DisplayName"),
				FolderClass = (string)element.Element(EwsXml.T + "FolderClass"),
				TotalCount = (int?)element.Element(EwsXml.T + "TotalCount") ?? 0,
				ChildFolderCount = (int?)element.Element(EwsXml.T + "ChildFolderCount") ?? 0,
				UnreadCount = (int?)element.Element(EwsXml.T + "UnreadCount") ?? 0,
			};
		}
	}

	/// <summary>An item (message) of a response.</summary>
	internal sealed class EwsItem
	{
		public bool IsMessage;
		public EwsNativeId ItemId;
		public EwsNativeId ParentFolderId;
		public string ItemClass;
		public string Subject;
		public DateTime? DateTimeReceived;
		public long Size;
		public bool HasAttachments;
		public bool IsRead;
		public string From;
		public byte[] MimeContent;
		public List<EwsAttachment> Attachments = new List<EwsAttachment>();

		public static EwsItem Read(XElement element)
		{
			var item = new EwsItem
			{
				IsMessage = element.Name.LocalName == "Message",
				ItemId = EwsNativeId.Read(element.Element(EwsXml.T + "ItemId")),
				ParentFolderId = EwsNativeId.Read(element.Element(EwsXml.T + "ParentFolderId")),
				ItemClass = (string)element.Element(EwsXml.T + "ItemClass"),
				Subject = (string)element.Element(EwsXml.T + "Subject"),
				DateTimeReceived = (DateTime?)element.Element(EwsXml.T + "DateTimeReceived"),
				Size = (long?)element.Element(EwsXml.T + "Size") ?? 0,
				HasAttachments = (bool?)element.Element(EwsXml.T + "HasAttachments") ?? false,
				IsRead = (bool?)element.Element(EwsXml.T + "IsRead") ?? false,
				From = (string)element.Element(EwsXml.T + "From")?.Descendants(EwsXml.T + "EmailAddress").FirstOrDefault(),
			};
			string mime = (string)element.Element(EwsXml.T + "MimeContent");
			if (mime != null)
			{
				item.MimeContent = Convert.FromBase64String(mime);
			}
			var attachments = element.Element(EwsXml.T + "Attachments");
			if (attachments != null)
			{
				item.Attachments.AddRange(attachments.Elements().Select(EwsAttachment.Read));
			}
			return item;
		}
	}

	/// <summary>A file or item attachment of a response.</summary>
	internal sealed class EwsAttachment
	{
		public string AttachmentId;
		public string Name;
		public string ContentType;
		public byte[] Content;
		public EwsItem Item;

		public bool IsFile
		{
			get { return Item == null; }
		}

		public static EwsAttachment Read(XElement element)
		{
			var attachment = new EwsAttachment
			{
				AttachmentId = (string)element.Element(EwsXml.T + "AttachmentId")?.Attribute("Id"),
				Name = (string)element.Element(EwsXml.T + "Name"),
				ContentType = (string)element.Element(EwsXml.T + "ContentType"),
			};
			string content = (string)element.Element(EwsXml.T + "Content");
			if (content != null)
			{
				attachment.Content = Convert.FromBase64String(content);
			}
			var item = element.Element(EwsXml.T + "Message") ?? element.Element(EwsXml.T + "Item");
			if (element.Name.LocalName == "ItemAttachment")
			{
				attachment.Item = item != null ? EwsItem.Read(item) : new EwsItem();
			}
			return attachment;
		}
	}

	internal sealed class EwsFindFolderParent
	{
		public EwsFolder[] Folders;
		public EwsItem[] Items;
		public int TotalItemsInView;
		public bool IncludesLastItemInRange;
	}

	internal sealed class EwsFolderChange
	{
		public string Kind;
		public EwsFolder Folder;
		public EwsNativeId FolderId;
	}

	internal sealed class EwsResolution
	{
		public string Name;
		public string EmailAddress;
	}

	/// <summary>
	/// One response message: its class and code, and whatever the operation gives back (folders, items, a find
	/// result, sync changes, attachments, resolutions). The typed names the callers use are its subclasses.
	/// </summary>
	internal class EwsResponseMessage
	{
		public string ResponseClass;
		public string ResponseCode;
		public string MessageText;
		public EwsFolder[] Folders;
		public EwsItem[] Items;
		public EwsFindFolderParent RootFolder;
		public string SyncState;
		public bool IncludesLastItemInRange;
		public bool IncludesLastItemInRangeSpecified;
		public EwsFolderChange[] Changes;
		public EwsAttachment[] Attachments;
		public EwsResolution[] Resolutions;

		public EwsNativeId ItemId
		{
			get { return Items != null && Items.Length > 0 ? Items[0].ItemId : null; }
		}

		public bool IsError
		{
			get { return ResponseClass == "Error"; }
		}

		internal void Read(XElement element)
		{
			ResponseClass = (string)element.Attribute("ResponseClass");
			ResponseCode = (string)element.Element(EwsXml.M + "ResponseCode");
			MessageText = (string)element.Element(EwsXml.M + "MessageText");
			Folders = element.Element(EwsXml.M + "Folders")?.Elements().Select(EwsFolder.Read).ToArray();
			Items = element.Element(EwsXml.M + "Items")?.Elements().Select(EwsItem.Read).ToArray();
			Attachments = element.Element(EwsXml.M + "Attachments")?.Elements().Select(EwsAttachment.Read).ToArray();
			SyncState = (string)element.Element(EwsXml.M + "SyncState");
			var last = element.Element(EwsXml.M + "IncludesLastFolderInRange") ?? element.Element(EwsXml.M + "IncludesLastItemInRange");
			if (last != null)
			{
				IncludesLastItemInRange = (bool)last;
				IncludesLastItemInRangeSpecified = true;
			}
			var root = element.Element(EwsXml.M + "RootFolder");
			if (root != null)
			{
				RootFolder = new EwsFindFolderParent
				{
					Folders = root.Element(EwsXml.T + "Folders")?.Elements().Select(EwsFolder.Read).ToArray(),
					Items = root.Element(EwsXml.T + "Items")?.Elements().Select(EwsItem.Read).ToArray(),
					TotalItemsInView = (int?)root.Attribute("TotalItemsInView") ?? 0,
					IncludesLastItemInRange = (bool?)root.Attribute("IncludesLastItemInRange") ?? true,
				};
			}
			var changes = element.Element(EwsXml.M + "Changes");
			if (changes != null)
			{
				Changes = changes.Elements().Select(change => new EwsFolderChange
				{
					Kind = change.Name.LocalName,
					Folder = change.Element(EwsXml.T + "Folder") is XElement folder ? EwsFolder.Read(folder) : null,
					FolderId = EwsNativeId.Read(change.Element(EwsXml.T + "FolderId")),
				}).ToArray();
			}
			var resolutions = element.Element(EwsXml.M + "ResolutionSet");
			if (resolutions != null)
			{
				Resolutions = resolutions.Elements(EwsXml.T + "Resolution").Select(r => r.Element(EwsXml.T + "Mailbox")).Where(m => m != null)
					.Select(m => new EwsResolution { Name = (string)m.Element(EwsXml.T + "Name"), EmailAddress = (string)m.Element(EwsXml.T + "EmailAddress") })
					.ToArray();
			}
		}
	}

	internal sealed class EwsGetFolderResponse : EwsResponseMessage
	{
	}

	internal sealed class EwsFindFolderResponse : EwsResponseMessage
	{
	}

	internal sealed class EwsSyncFolderHierarchyResponse : EwsResponseMessage
	{
	}

	internal sealed class EwsItemInfoResponseMessage : EwsResponseMessage
	{
	}

	internal sealed class EwsCreateItemResponseMessage : EwsResponseMessage
	{
	}

	/// <summary>The response of one operation: its response messages, read as they come.</summary>
	internal sealed class EwsResponse
	{
		public EwsResponse(XElement[] messages)
		{
			ResponseMessages = messages;
		}

		public XElement[] ResponseMessages { get; }
	}

	internal static class EwsXml
	{
		public static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
		public static readonly XNamespace T = "http://schemas.microsoft.com/exchange/services/2006/types";
		public static readonly XNamespace M = "http://schemas.microsoft.com/exchange/services/2006/messages";
	}

	/// <summary>Posts requests in SOAP envelopes on the channel and reads their response messages.</summary>
	internal sealed class EwsSoapClient
	{
		private readonly EwsHttpChannel channel;
		private readonly string path;

		public EwsSoapClient(EwsHttpChannel channel, string path)
		{
			this.channel = channel;
			this.path = path;
		}

		public string RequestServerVersion { get; set; } = "Exchange2010_SP2";

		public Task<EwsResponse> GetFolderAsync(EwsGetFolder request) => SendAsync(request);

		public Task<EwsResponse> FindFolderAsync(EwsFindFolder request) => SendAsync(request);

		public Task<EwsResponse> SyncFolderHierarchyAsync(EwsSyncFolderHierarchy request) => SendAsync(request);

		public async Task<EwsResponse> SendAsync(EwsRequest request)
		{
			var body = request.ToXml();
			var envelope = new XDocument(new XElement(EwsXml.Soap + "Envelope",
				new XAttribute(XNamespace.Xmlns + "s", EwsXml.Soap), new XAttribute(XNamespace.Xmlns + "m", EwsXml.M), new XAttribute(XNamespace.Xmlns + "t", EwsXml.T),
				new XElement(EwsXml.Soap + "Header", new XElement(EwsXml.T + "RequestServerVersion", new XAttribute("Version", RequestServerVersion))),
				new XElement(EwsXml.Soap + "Body", body)));
			string action = "http://schemas.microsoft.com/exchange/services/2006/messages/" + body.Name.LocalName;
			string reply = await channel.PostSoapAsync(path, action, envelope.ToString(SaveOptions.DisableFormatting)).ConfigureAwait(false);

			XDocument document;
			try
			{
				document = XDocument.Parse(reply);
			}
			catch (System.Xml.XmlException ex)
			{
				throw new EwsException("Cannot parse the server's response: " + ex.Message, ex, EwsExceptionStatus.ParsingError);
			}
			var replyBody = document.Root?.Element(EwsXml.Soap + "Body");
			var fault = replyBody?.Element(EwsXml.Soap + "Fault");
			if (fault != null)
			{
				throw new EwsException((string)fault.Element("faultstring") ?? "SOAP fault.", EwsExceptionStatus.ProtocolError);
			}
			var messages = replyBody?.Elements().FirstOrDefault()?.Element(EwsXml.M + "ResponseMessages");
			if (messages == null)
			{
				throw new EwsException("Response messages missing in response.", EwsExceptionStatus.UnexpectedResponse);
			}
			return new EwsResponse(messages.Elements().ToArray());
		}
	}
}
