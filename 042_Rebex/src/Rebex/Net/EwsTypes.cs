// Written from their callers (Rebex/Net/Rebex.Ews.2.cs, Ews.cs's signatures, Rebex/Legacy/EwsExtensions.cs'
// public names; they stood nowhere): the public ids, infos, views, search parameters and the exception of the Ews
// client, and the sync-over-async helper its public methods call.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Rebex.Net
{
	/// <summary>A folder: one of the well-known folders, or a folder id given by the server.</summary>
	public class EwsFolderId
	{
		private static readonly string[] DistinguishedNames =
		{
			"root", "inbox", "drafts", "calendar", "tasks", "contacts", "deleteditems", "junkemail", "outbox", "sentitems", "publicfoldersroot",
		};

		public static readonly EwsFolderId Root = new EwsFolderId(EwsSpecialFolder.Root);
		public static readonly EwsFolderId Inbox = new EwsFolderId(EwsSpecialFolder.Inbox);
		public static readonly EwsFolderId Drafts = new EwsFolderId(EwsSpecialFolder.Drafts);
		public static readonly EwsFolderId DeletedItems = new EwsFolderId(EwsSpecialFolder.DeletedItems);
		public static readonly EwsFolderId SentItems = new EwsFolderId(EwsSpecialFolder.SentItems);

		private readonly EwsSpecialFolder? special;

		public EwsFolderId(EwsSpecialFolder folder)
		{
			special = folder;
			Value = DistinguishedNames[(int)folder];
		}

		public EwsFolderId(string id) : this(id, null)
		{
		}

		public EwsFolderId(string id, string changeKey)
		{
			if (string.IsNullOrEmpty(id))
			{
				throw new ArgumentNullException("id");
			}
			Value = id;
			ChangeKey = changeKey;
		}

		/// <summary>The id (or the well-known folder's name).</summary>
		public string Value { get; }

		internal string ChangeKey { get; }

		internal XElement ToXml()
		{
			if (special != null)
			{
				return new XElement(EwsXml.T + "DistinguishedFolderId", new XAttribute("Id", Value));
			}
			var id = new XElement(EwsXml.T + "FolderId", new XAttribute("Id", Value));
			if (ChangeKey != null)
			{
				id.Add(new XAttribute("ChangeKey", ChangeKey));
			}
			return id;
		}

		public override string ToString()
		{
			return Value;
		}

		public override bool Equals(object obj)
		{
			return obj is EwsFolderId other && other.Value == Value;
		}

		public override int GetHashCode()
		{
			return Value.GetHashCode();
		}
	}

	/// <summary>An item's id with the change key of its version.</summary>
	public class EwsItemId
	{
		public EwsItemId(string value) : this(value, null)
		{
		}

		public EwsItemId(string value, string changeKey)
		{
			if (string.IsNullOrEmpty(value))
			{
				throw new ArgumentNullException("value");
			}
			Value = value;
			ChangeKey = changeKey;
		}

		public string Value { get; }

		internal string ChangeKey { get; }

		internal XElement ToXml()
		{
			var id = new XElement(EwsXml.T + "ItemId", new XAttribute("Id", Value));
			if (ChangeKey != null)
			{
				id.Add(new XAttribute("ChangeKey", ChangeKey));
			}
			return id;
		}

		public override string ToString()
		{
			return Value;
		}

		public override bool Equals(object obj)
		{
			return obj is EwsItemId other && other.Value == Value;
		}

		public override int GetHashCode()
		{
			return Value.GetHashCode();
		}
	}

	/// <summary>An attachment's id.</summary>
	public class EwsAttachmentId
	{
		public EwsAttachmentId(string value)
		{
			Value = value;
		}

		public string Value { get; }

		internal string GetNativeValue()
		{
			return Value;
		}

		public override string ToString()
		{
			return Value;
		}
	}

	/// <summary>A folder's metadata; Name is its path below the folder that was listed.</summary>
	public class EwsFolderInfo
	{
		internal EwsFolderInfo(string name, EwsFolder folder)
		{
			Name = name;
			Id = new EwsFolderId(folder.FolderId.Id, folder.FolderId.ChangeKey);
			if (!string.IsNullOrEmpty(folder.ParentFolderId.Id))
			{
				ParentId = new EwsFolderId(folder.ParentFolderId.Id, folder.ParentFolderId.ChangeKey);
			}
			ItemsTotal = folder.TotalCount;
			ItemsUnread = folder.UnreadCount;
			ChildFolderCount = folder.ChildFolderCount;
		}

		public string Name { get; }

		public EwsFolderId Id { get; }

		public EwsFolderId ParentId { get; }

		public int ItemsTotal { get; }

		public int ItemsUnread { get; }

		public int ChildFolderCount { get; }

		public override string ToString()
		{
			return Name;
		}
	}

	/// <summary>An item's metadata.</summary>
	public class EwsItemInfo
	{
		internal EwsItemInfo(EwsItem item)
		{
			Id = new EwsItemId(item.ItemId.Id, item.ItemId.ChangeKey);
			ItemClass = item.ItemClass;
			Subject = item.Subject;
			ReceivedDate = item.DateTimeReceived;
			Size = item.Size;
			HasAttachments = item.HasAttachments;
			Attachments = item.Attachments.Select(a => new EwsAttachmentInfo(a)).ToList().AsReadOnly();
		}

		public EwsItemId Id { get; }

		public string ItemClass { get; }

		public string Subject { get; }

		public DateTime? ReceivedDate { get; }

		public long Size { get; }

		public bool HasAttachments { get; }

		/// <summary>The item's attachments (when the fields asked for them).</summary>
		public IList<EwsAttachmentInfo> Attachments { get; }
	}

	/// <summary>A message item's metadata.</summary>
	public class EwsMessageInfo : EwsItemInfo
	{
		internal EwsMessageInfo(EwsItem item) : base(item)
		{
			From = item.From;
			IsRead = item.IsRead;
		}

		/// <summary>The sender's address.</summary>
		public string From { get; }

		public bool IsRead { get; }
	}

	/// <summary>An attachment of an item, by id and name.</summary>
	public class EwsAttachmentInfo
	{
		internal EwsAttachmentInfo(EwsAttachment attachment)
		{
			Id = new EwsAttachmentId(attachment.AttachmentId);
			Name = attachment.Name;
			ContentType = attachment.ContentType;
			IsItem = !attachment.IsFile;
		}

		public EwsAttachmentId Id { get; }

		public string Name { get; }

		public string ContentType { get; }

		/// <summary>Whether it is an attached item (a message) rather than a file.</summary>
		public bool IsItem { get; }
	}

	/// <summary>Where a listing page stands in the whole.</summary>
	public class EwsPageResult
	{
		public bool IsLastPage { get; internal set; }

		public int? TotalItemCount { get; internal set; }
	}

	public class EwsItemCollection : Collection<EwsItemInfo>
	{
		public EwsPageResult PageResult { get; } = new EwsPageResult();
	}

	public class EwsMessageCollection : Collection<EwsMessageInfo>
	{
		public EwsPageResult PageResult { get; } = new EwsPageResult();
	}

	/// <summary>A page of a listing: how many items from which offset.</summary>
	public class EwsPageView
	{
		private const int DefaultPageSize = 1000;

		public static EwsPageView DefaultView
		{
			get { return new EwsPageView(0, DefaultPageSize); }
		}

		public EwsPageView(int offset, int pageSize)
		{
			Offset = offset;
			PageSize = pageSize;
		}

		public int Offset { get; }

		public int PageSize { get; }

		internal int EffectivePageSize
		{
			get { return PageSize > 0 ? PageSize : DefaultPageSize; }
		}

		internal XElement ToPagingElement()
		{
			return new XElement(EwsXml.M + "IndexedPageItemView", new XAttribute("MaxEntriesReturned", EffectivePageSize),
				new XAttribute("Offset", Offset), new XAttribute("BasePoint", "Beginning"));
		}
	}

	/// <summary>A listing's page and its sort order.</summary>
	public class EwsListView
	{
		public EwsListView()
		{
		}

		public EwsListView(EwsPageView pageView)
		{
			PageView = pageView;
		}

		public EwsPageView PageView { get; set; }

		public EwsItemSortBy SortBy { get; set; } = EwsItemSortBy.ReceivedDate;

		public EwsItemSortOrder SortOrder { get; set; } = EwsItemSortOrder.Descending;
	}

	/// <summary>A search condition of an item search; several are joined with And.</summary>
	public class EwsSearchParameter
	{
		private readonly Func<XElement> expression;

		private EwsSearchParameter(Func<XElement> expression)
		{
			this.expression = expression;
		}

		internal XElement Expression
		{
			get { return expression(); }
		}

		/// <summary>Items whose subject contains the text (case ignored).</summary>
		public static EwsSearchParameter Subject(string text)
		{
			return Contains("item:Subject", text);
		}

		/// <summary>Items whose body contains the text (case ignored).</summary>
		public static EwsSearchParameter Body(string text)
		{
			return Contains("item:Body", text);
		}

		public static EwsSearchParameter And(params EwsSearchParameter[] parameters)
		{
			var conditions = parameters.Where(p => p != null).ToArray();
			if (conditions.Length == 1)
			{
				return conditions[0];
			}
			return new EwsSearchParameter(() => new XElement(EwsXml.T + "And", conditions.Select(c => c.Expression)));
		}

		private static EwsSearchParameter Contains(string field, string text)
		{
			return new EwsSearchParameter(() => new XElement(EwsXml.T + "Contains",
				new XAttribute("ContainmentMode", "Substring"), new XAttribute("ContainmentComparison", "IgnoreCase"),
				new XElement(EwsXml.T + "FieldURI", new XAttribute("FieldURI", field)),
				new XElement(EwsXml.T + "Constant", new XAttribute("Value", text ?? ""))));
		}
	}

	/// <summary>A name resolved by the server to a mailbox.</summary>
	public class EwsResolvedName
	{
		internal EwsResolvedName(EwsResolution resolution)
		{
			Name = resolution.Name;
			Address = resolution.EmailAddress;
		}

		public string Name { get; }

		public string Address { get; }

		public override string ToString()
		{
			return Name + " <" + Address + ">";
		}
	}

	/// <summary>An error of the Ews client: the connection, the HTTP layer or the server's response code.</summary>
	public class EwsException : Exception
	{
		public EwsException(string message, EwsExceptionStatus status) : base(message)
		{
			Status = status;
		}

		public EwsException(string message, Exception inner, EwsExceptionStatus status) : base(message, inner)
		{
			Status = status;
		}

		internal EwsException(string message, EwsExceptionStatus status, HttpStatusCode httpStatus) : base(message)
		{
			Status = status;
			HttpStatus = httpStatus;
		}

		internal EwsException(string message, string protocolCode) : base(message)
		{
			Status = EwsExceptionStatus.OperationFailure;
			ProtocolCode = protocolCode;
		}

		public EwsExceptionStatus Status { get; }

		/// <summary>The server's response code (ErrorItemNotFound ...), or null.</summary>
		public string ProtocolCode { get; }

		/// <summary>The HTTP status of a refused request, or 0.</summary>
		public HttpStatusCode HttpStatus { get; }
	}

	internal enum AsyncMode
	{
		Synchronous,
		Asynchronous,
	}

	/// <summary>Runs a task to its end for the synchronous methods, and unwraps its exceptions.</summary>
	internal static class Async
	{
		public static T Join<T>(Task<T> task)
		{
			return task.GetAwaiter().GetResult();
		}

		public static T JoinNoCutting<T>(Task<T> task)
		{
			return task.GetAwaiter().GetResult();
		}

		public static void Join(Task task)
		{
			task.GetAwaiter().GetResult();
		}

		public static Exception Unwrap(AggregateException ex)
		{
			return ex.InnerException ?? ex;
		}

		public static Exception Unwrap(ref Exception ex)
		{
			if (ex is AggregateException aggregate && aggregate.InnerException != null)
			{
				ex = aggregate.InnerException;
			}
			return ex;
		}
	}
}
