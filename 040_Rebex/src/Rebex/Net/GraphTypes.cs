using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Net;
using System.Text.Json.Nodes;
using Rebex.Mime.Headers;

// The public types that GraphClient's three partial files use and that stood nowhere, written from their calls.
namespace Rebex.Net
{
	/// <summary>Identifies a mail folder: by its Graph id, or by a well-known name such as "inbox".</summary>
	public class GraphFolderId
	{
		public static readonly GraphFolderId Inbox = new GraphFolderId("inbox");
		public static readonly GraphFolderId Drafts = new GraphFolderId("drafts");
		public static readonly GraphFolderId SentItems = new GraphFolderId("sentitems");
		public static readonly GraphFolderId DeletedItems = new GraphFolderId("deleteditems");

		public GraphFolderId(string id)
		{
			Id = id ?? throw new ArgumentNullException(nameof(id));
		}

		public string Id { get; }

		public override string ToString() => Id;
	}

	/// <summary>Identifies a message.</summary>
	public class GraphMessageId
	{
		public GraphMessageId(string id)
		{
			Id = id ?? throw new ArgumentNullException(nameof(id));
		}

		public string Id { get; }

		public override string ToString() => Id;
	}

	/// <summary>A page of a listing: the items skipped and the most returned.</summary>
	public class GraphPageView
	{
		internal static readonly GraphPageView Default = new GraphPageView(0, 100);
		internal static readonly GraphPageView SingleItem = new GraphPageView(0, 1);

		public GraphPageView(int offset, int count)
		{
			Offset = offset;
			Count = count;
		}

		public int Offset { get; }

		public int Count { get; }

		internal string GetApiParameter()
		{
			return Offset > 0
				? string.Format(CultureInfo.InvariantCulture, "$skip={0}&$top={1}", Offset, Count)
				: string.Format(CultureInfo.InvariantCulture, "$top={0}", Count);
		}
	}

	/// <summary>The kind of error that the server reported.</summary>
	public enum GraphProtocolErrorKind
	{
		None = 0,
		BadRequest = 400,
		Unauthorized = 401,
		Forbidden = 403,
		NotFound = 404,
		Conflict = 409,
		Throttled = 429,
		ServerError = 500,
		Other = -1,
	}

	/// <summary>The exception that GraphClient throws.</summary>
	public class GraphException : Exception
	{
		public GraphException(string message, GraphExceptionStatus status) : this(message, null, status)
		{
		}

		public GraphException(string message, Exception inner, GraphExceptionStatus status) : this(message, inner, status, null, null)
		{
		}

		public GraphException(string message, Exception inner, GraphExceptionStatus status, string protocolCode, string protocolMessage) : base(message, inner)
		{
			Status = status;
			ProtocolCode = protocolCode;
			ProtocolMessage = protocolMessage;
			if (inner is GraphException graph)
			{
				ProtocolErrorKind = graph.ProtocolErrorKind;
			}
		}

		public GraphExceptionStatus Status { get; }

		public GraphProtocolErrorKind ProtocolErrorKind { get; private set; }

		/// <summary>The error code of the server's reply (e.g. "ErrorItemNotFound").</summary>
		public string ProtocolCode { get; }

		/// <summary>The error message of the server's reply.</summary>
		public string ProtocolMessage { get; }

		/// <summary>The exception for a reply of the server: its status code, and its error object if it sent one.</summary>
		internal static GraphException Create(string message, RawHttpResponse response, GraphExceptionStatus status, string protocolCode, string protocolMessage)
		{
			var kind = Enum.IsDefined(typeof(GraphProtocolErrorKind), (int)response.StatusCode) ? (GraphProtocolErrorKind)(int)response.StatusCode : GraphProtocolErrorKind.Other;
			return new GraphException(message, null, status, protocolCode, protocolMessage) { ProtocolErrorKind = kind };
		}
	}

	/// <summary>A mail folder.</summary>
	public class GraphFolderInfo
	{
		internal GraphFolderInfo(JsonObject data)
		{
			Id = new GraphFolderId((string)data["id"]);
			Name = (string)data["displayName"];
			ParentId = data["parentFolderId"] == null ? null : new GraphFolderId((string)data["parentFolderId"]);
			ChildFolderCount = (int?)data["childFolderCount"] ?? 0;
			ItemCount = (int?)data["totalItemCount"] ?? 0;
			UnreadItemCount = (int?)data["unreadItemCount"] ?? 0;
		}

		public GraphFolderId Id { get; }
		public string Name { get; }
		public GraphFolderId ParentId { get; }
		public int ChildFolderCount { get; }
		public int ItemCount { get; }
		public int UnreadItemCount { get; }
	}

	/// <summary>The folders of a listing.</summary>
	public class GraphFolderCollection : ReadOnlyCollection<GraphFolderInfo>
	{
		public GraphFolderCollection() : base(new List<GraphFolderInfo>())
		{
		}

		internal void AddFolder(GraphFolderInfo folder)
		{
			Items.Add(folder);
		}
	}

	/// <summary>A message's properties, as far as the request selected them.</summary>
	public class GraphMessageInfo
	{
		internal GraphMessageInfo(JsonObject data)
		{
			Id = new GraphMessageId((string)data["id"]);
			Subject = (string)data["subject"];
			From = Addresses(data["from"] == null ? null : new JsonArray(data["from"].DeepClone()));
			To = Addresses(data["toRecipients"]);
			CC = Addresses(data["ccRecipients"]);
			ReceivedDate = (DateTime?)data["receivedDateTime"];
			SentDate = (DateTime?)data["sentDateTime"];
			IsRead = (bool?)data["isRead"];
			IsDraft = (bool?)data["isDraft"];
			HasAttachments = (bool?)data["hasAttachments"];
			FolderId = data["parentFolderId"] == null ? null : new GraphFolderId((string)data["parentFolderId"]);
			MessageId = (string)data["internetMessageId"];
			Body = (string)data["body"]?["content"];
			var attachments = new List<GraphAttachmentInfo>();
			if (data["attachments"] is JsonArray list)
			{
				foreach (var item in list)
				{
					attachments.Add(new GraphAttachmentInfo(Id, item.AsObject()));
				}
			}
			Attachments = attachments;
		}

		private static MailAddressCollection Addresses(JsonNode value)
		{
			var result = new MailAddressCollection();
			if (value is JsonArray list)
			{
				foreach (var item in list)
				{
					result.Add(new MailAddress((string)item["emailAddress"]["address"], (string)item["emailAddress"]["name"]));
				}
			}
			return result;
		}

		public GraphMessageId Id { get; }
		public string Subject { get; }
		public MailAddressCollection From { get; }
		public MailAddressCollection To { get; }
		public MailAddressCollection CC { get; }
		public DateTime? ReceivedDate { get; }
		public DateTime? SentDate { get; }
		public bool? IsRead { get; }
		public bool? IsDraft { get; }
		public bool? HasAttachments { get; }
		public GraphFolderId FolderId { get; }
		public string MessageId { get; }
		public string Body { get; }
		public IList<GraphAttachmentInfo> Attachments { get; }
	}

	/// <summary>The messages of a listing.</summary>
	public class GraphMessageCollection : Collection<GraphMessageInfo>
	{
	}

	/// <summary>An attachment's properties.</summary>
	public class GraphAttachmentInfo
	{
		internal GraphAttachmentInfo(GraphMessageId messageId, JsonObject data)
		{
			Id = new GraphAttachmentId(messageId.Id, (string)data["id"]);
			Name = (string)data["name"];
			ContentType = (string)data["contentType"];
			Size = (long?)data["size"] ?? 0;
			IsInline = (bool?)data["isInline"] ?? false;
		}

		public GraphAttachmentId Id { get; }
		public string Name { get; }
		public string ContentType { get; }
		public long Size { get; }
		public bool IsInline { get; }
	}

	/// <summary>How an attachment is added to a message.</summary>
	public class GraphAddAttachmentOptions
	{
		public GraphAddAttachmentOptions(string name)
		{
			Name = name;
		}

		public string Name { get; set; }
		public string ContentType { get; set; }
		public string ContentId { get; set; }
		public bool IsInline { get; set; }
	}

	/// <summary>A condition that a message listing is filtered by.</summary>
	public interface IGraphMessageCondition
	{
		/// <summary>The condition as the URI's $filter value, escaped for the URI.</summary>
		string ToFilterString();
	}

	/// <summary>A search of a folder's messages: a raw $search, $filter, $orderby or $select, the fields and the page.</summary>
	public class GraphMessageSearchQuery
	{
		public string RawSearch { get; set; }
		public string RawFilter { get; set; }
		public IGraphMessageCondition Condition { get; set; }
		public string RawOrderBy { get; set; }
		public string RawSelect { get; set; }
		public GraphMessageFields Fields { get; set; }
		public GraphPageView PageView { get; set; }
	}

	/// <summary>The client's settings.</summary>
	public class GraphSettings
	{
		/// <summary>The culture captured at connect.</summary>
		public CultureInfo Culture { get; set; }

		/// <summary>The mailbox that requests go to (/users/{it}) instead of the signed-in user's (/me).</summary>
		public string Impersonation { get; set; }

		/// <summary>Whether logging in checks the token with a request.</summary>
		public bool ValidateOAuthToken { get; set; } = true;
	}

	internal static class GraphMessageFieldsExtensions
	{
		public static bool ContainsFlag(this GraphMessageFields value, GraphMessageFields flag)
		{
			return (value & flag) == flag;
		}
	}

	internal static class GraphPreferHeader
	{
		public static string FromBodyType(GraphBodyContentType type)
		{
			return rpolm.ApiNames.BodyContentType + "=\"" + (type == GraphBodyContentType.Html ? rpolm.BodyContentTypeNames.Html : rpolm.BodyContentTypeNames.Text) + "\"";
		}
	}
}
