/*
 * Reads Graph JSON responses into plain data classes for messages, folders and attachments, and
 * declares those classes. String entry points parse the text into a qgrpp tree, and FromJson
 * methods copy named members through casts to string or nullable types. Nested parts are handed to
 * the reader for that type: a message to its body, flag and attachment-list readers, and a list to
 * the reader for its items. Only the folder-list and attachment-list parsers catch sagmo parse
 * errors and rethrow them as GraphException with the raw response text. The other classes are
 * property holders; the list classes start with empty lists.
 */
using System;
using System.Collections.Generic;
using Rebex.Mime;
using Rebex.Mime.Headers;

namespace rpolm
{
    internal static class MessageReader
    {
        /// <summary>
        /// Parse errors from qgrpp.lzjjj are not caught here and reach the caller unwrapped.
        /// </summary>
        public static MessageInfo Parse(string json, Rebex.Net.GraphMessageFields fetchFields)
        {
            return FromJson(qgrpp.lzjjj(json), fetchFields);
        }

        /// <summary>
        /// Builds a MessageInfo from one message node; fetchFields decides whether everything past
        /// the identifiers is read.
        /// </summary>
        public static MessageInfo FromJson(qgrpp json, Rebex.Net.GraphMessageFields fetchFields)
        {
            var result = new MessageInfo();
            result.Id = (string)json["id"];
            result.ChangeKey = (string)json["changeKey"];

            // Only an exact match with Id stops early, leaving every field except Id and ChangeKey
            // null. Any other value reads all fields, even one that also names Id.
            if (fetchFields == Rebex.Net.GraphMessageFields.Id)
                return result;

            // The four timestamps go through gugmp.xovlc instead of a direct cast, unlike the
            // attachment reader, which casts to DateTime? directly.
            result.CreatedDateTime = gugmp.xovlc(json["createdDateTime"]);
            result.LastModifiedDateTime = gugmp.xovlc(json["lastModifiedDateTime"]);
            result.ReceivedDateTime = gugmp.xovlc(json["receivedDateTime"]);
            result.SentDateTime = gugmp.xovlc(json["sentDateTime"]);
            // Categories are turned into a string array by gugmp.ilvwt.
            result.Categories = gugmp.ilvwt(json["categories"]);
            // Nullable casts keep the flag and string values optional.
            result.HasAttachments = (bool?)json["hasAttachments"];
            result.InternetMessageId = (string)json["internetMessageId"];
            result.Subject = (string)json["subject"];
            result.BodyPreview = (string)json["bodyPreview"];
            result.Body = ReadBody(json["body"]);
            result.Importance = (string)json["importance"];
            result.ParentFolderId = (string)json["parentFolderId"];
            result.ConversationId = (string)json["conversationId"];
            result.IsRead = (bool?)json["isRead"];
            result.IsDraft = (bool?)json["isDraft"];
            result.WebLink = (string)json["webLink"];
            // Sender is read as a single MailAddress, while From and the recipient lists become
            // MailAddressCollection values through gugmp.gqpvb.
            result.Sender = gugmp.ojpml(json["sender"]);
            // From is passed false and the four recipient lists true; the flag is the only
            // difference between these calls.
            result.From = gugmp.gqpvb(json["from"], false);
            result.ToRecipients = gugmp.gqpvb(json["toRecipients"], true);
            result.CcRecipients = gugmp.gqpvb(json["ccRecipients"], true);
            result.BccRecipients = gugmp.gqpvb(json["bccRecipients"], true);
            result.ReplyTo = gugmp.gqpvb(json["replyTo"], true);
            // The flag and attachments are handed to their own readers, each of which returns null
            // when given a null node.
            result.Flag = ReadFlag(json["flag"]);
            // When the node passed is null, Attachments stays null rather than becoming an empty
            // list.
            result.Attachments = AttachmentListReader.FromJson(json["attachments"]);

            return result;
        }

        private static MessageBody ReadBody(qgrpp json)
        {
            // A null node gives a null body, so a message without body data has Body null.
            if (json is null)
                return null;

            return new MessageBody
            {
                ContentType = (string)json["contentType"],
                Content = (string)json["content"]
            };
        }

        private static MessageFlag ReadFlag(qgrpp json)
        {
            if (json is null)
                return null;

            // The true argument to gugmp.fgjkh is passed only for completedDateTime, the same
            // field JsonBuilder.FromFlag writes with useDateOnly; start and due pass false.
            return new MessageFlag
            {
                FlagStatus = (string)json["flagStatus"],
                CompletedDateTime = gugmp.fgjkh(json["completedDateTime"], true),
                DueDateTime = gugmp.fgjkh(json["dueDateTime"], false),
                StartDateTime = gugmp.fgjkh(json["startDateTime"], false)
            };
        }
    }

    internal static class FolderListReader
    {
        /// <summary>
        /// Reads a response whose value member holds an array of folder objects.
        /// </summary>
        public static FolderList Parse(string json)
        {
            qtfir parsed;
            try
            {
                // A sagmo thrown while parsing is wrapped in GraphException together with the raw
                // text, so callers see a single exception type for a malformed response.
                parsed = qtfir.uknpi(json);
            }
            catch (sagmo ex)
            {
                throw Rebex.Net.GraphException.pkzzj("Invalid Graph API response.", ex, json);
            }

            var result = new FolderList();
            // Each element of value is read by FolderReader.FromJson in order; the list keeps the
            // response order.
            foreach (qgrpp jsonItem in ((qgrpp)parsed)["value"])
            {
                result.Folders.Add(FolderReader.FromJson(jsonItem));
            }

            return result;
        }
    }

    internal static class FolderReader
    {
        public static FolderInfo Parse(string json)
        {
            return FromJson(qgrpp.lzjjj(json));
        }

        /// <summary>
        /// Every member is optional; the counts are int? for child folders and long? for items and
        /// size, so large mailboxes fit.
        /// </summary>
        public static FolderInfo FromJson(qgrpp json)
        {
            return new FolderInfo
            {
                Id = (string)json["id"],
                ParentFolderId = (string)json["parentFolderId"],
                DisplayName = (string)json["displayName"],
                ChildFolderCount = (int?)json["childFolderCount"],
                UnreadItemCount = (long?)json["unreadItemCount"],
                TotalItemCount = (long?)json["totalItemCount"],
                SizeInBytes = (long?)json["sizeInBytes"],
                IsHidden = (bool?)json["isHidden"]
            };
        }
    }

    internal static class AttachmentListReader
    {
        /// <summary>
        /// Parses a response whose value member holds the attachment array, with the same error
        /// wrapping as the folder list.
        /// </summary>
        public static AttachmentList Parse(string json)
        {
            qtfir parsed;
            try
            {
                parsed = qtfir.uknpi(json);
            }
            catch (sagmo ex)
            {
                throw Rebex.Net.GraphException.pkzzj("Invalid Graph API response.", ex, json);
            }

            // The array under value is handed to FromJson, which owns the per-item loop.
            return FromJson(((qgrpp)parsed)["value"]);
        }

        /// <summary>
        /// Shared by Parse and MessageReader.FromJson; a null node gives null rather than an empty
        /// list.
        /// </summary>
        public static AttachmentList FromJson(qgrpp json)
        {
            if (json is null)
                return null;

            var result = new AttachmentList();
            // Each item becomes a FileAttachmentInfo through AttachmentReader.
            foreach (qgrpp jsonItem in json)
            {
                result.Attachments.Add(AttachmentReader.FromJson(jsonItem));
            }

            return result;
        }
    }

    internal static class AttachmentReader
    {
        /// <summary>
        /// Parse errors from qgrpp.lzjjj are not caught here.
        /// </summary>
        public static FileAttachmentInfo Parse(string json)
        {
            return FromJson(qgrpp.lzjjj(json));
        }

        /// <summary>
        /// Every item is read as a FileAttachmentInfo whatever its type; the type string is only
        /// recorded in ODataType.
        /// </summary>
        public static FileAttachmentInfo FromJson(qgrpp json)
        {
            return new FileAttachmentInfo
            {
                ODataType = (string)json["@odata.type"],
                Id = (string)json["id"],
                Name = (string)json["name"],
                ContentType = (string)json["contentType"],
                Size = (long?)json["size"],
                IsInline = (bool?)json["isInline"],
                LastModifiedDateTime = (DateTime?)json["lastModifiedDateTime"],
                ContentId = (string)json["contentId"],
                ContentLocation = (string)json["contentLocation"],
                ContentBytes = (string)json["contentBytes"]
            };
        }
    }

    /// <summary>
    /// Holds one request's method, URL, an object body and an array of items as plain properties
    /// with no checks.
    /// </summary>
    internal class RequestInfo
    {
        private string method;
        public string Method
        {
            get { return method; }
            set { method = value; }
        }

        private string url;
        public string Url
        {
            get { return url; }
            set { url = value; }
        }

        private qtfir body;
        public qtfir Body
        {
            get { return body; }
            set { body = value; }
        }

        private nhzab items;
        public nhzab Items
        {
            get { return items; }
            set { items = value; }
        }
    }

    /// <summary>
    /// Four independent string slots with no checks or defaults.
    /// </summary>
    internal class StringFields
    {
        private string first;
        public string First
        {
            get { return first; }
            set { first = value; }
        }

        private string second;
        public string Second
        {
            get { return second; }
            set { second = value; }
        }

        private string third;
        public string Third
        {
            get { return third; }
            set { third = value; }
        }

        private string fourth;
        public string Fourth
        {
            get { return fourth; }
            set { fourth = value; }
        }
    }

    internal class MessageList
    {
        /// <summary>
        /// The list starts empty so Add works right away; the setter can still replace it,
        /// including with null.
        /// </summary>
        public MessageList()
        {
            Messages = new List<MessageInfo>();
        }

        private List<MessageInfo> messages;
        public List<MessageInfo> Messages
        {
            get { return messages; }
            set { messages = value; }
        }
    }

    /// <summary>
    /// Flat result of MessageReader.FromJson. After an Id-only read, every property except Id and
    /// ChangeKey is null.
    /// </summary>
    internal class MessageInfo
    {
        private string id;
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        private string changeKey;
        public string ChangeKey
        {
            get { return changeKey; }
            set { changeKey = value; }
        }

        private DateTime? createdDateTime;
        public DateTime? CreatedDateTime
        {
            get { return createdDateTime; }
            set { createdDateTime = value; }
        }

        private DateTime? lastModifiedDateTime;
        public DateTime? LastModifiedDateTime
        {
            get { return lastModifiedDateTime; }
            set { lastModifiedDateTime = value; }
        }

        private DateTime? receivedDateTime;
        public DateTime? ReceivedDateTime
        {
            get { return receivedDateTime; }
            set { receivedDateTime = value; }
        }

        private DateTime? sentDateTime;
        public DateTime? SentDateTime
        {
            get { return sentDateTime; }
            set { sentDateTime = value; }
        }

        private String[] categories;
        public String[] Categories
        {
            get { return categories; }
            set { categories = value; }
        }

        private bool? hasAttachments;
        public bool? HasAttachments
        {
            get { return hasAttachments; }
            set { hasAttachments = value; }
        }

        private string internetMessageId;
        public string InternetMessageId
        {
            get { return internetMessageId; }
            set { internetMessageId = value; }
        }

        private string subject;
        public string Subject
        {
            get { return subject; }
            set { subject = value; }
        }

        private string bodyPreview;
        public string BodyPreview
        {
            get { return bodyPreview; }
            set { bodyPreview = value; }
        }

        /// <summary>
        /// Importance is kept as the raw string from the response, not as an enum.
        /// </summary>
        private string importance;
        public string Importance
        {
            get { return importance; }
            set { importance = value; }
        }

        private string parentFolderId;
        public string ParentFolderId
        {
            get { return parentFolderId; }
            set { parentFolderId = value; }
        }

        private string conversationId;
        public string ConversationId
        {
            get { return conversationId; }
            set { conversationId = value; }
        }

        private bool? isRead;
        public bool? IsRead
        {
            get { return isRead; }
            set { isRead = value; }
        }

        private bool? isDraft;
        public bool? IsDraft
        {
            get { return isDraft; }
            set { isDraft = value; }
        }

        private string webLink;
        public string WebLink
        {
            get { return webLink; }
            set { webLink = value; }
        }

        private MessageBody body;
        public MessageBody Body
        {
            get { return body; }
            set { body = value; }
        }

        /// <summary>
        /// Sender is one address, while From is a collection, as produced by the different gugmp
        /// readers.
        /// </summary>
        private MailAddress sender;
        public MailAddress Sender
        {
            get { return sender; }
            set { sender = value; }
        }

        private MailAddressCollection from;
        public MailAddressCollection From
        {
            get { return from; }
            set { from = value; }
        }

        private MailAddressCollection toRecipients;
        public MailAddressCollection ToRecipients
        {
            get { return toRecipients; }
            set { toRecipients = value; }
        }

        private MailAddressCollection ccRecipients;
        public MailAddressCollection CcRecipients
        {
            get { return ccRecipients; }
            set { ccRecipients = value; }
        }

        private MailAddressCollection bccRecipients;
        public MailAddressCollection BccRecipients
        {
            get { return bccRecipients; }
            set { bccRecipients = value; }
        }

        private MailAddressCollection replyTo;
        public MailAddressCollection ReplyTo
        {
            get { return replyTo; }
            set { replyTo = value; }
        }

        private MessageFlag flag;
        public MessageFlag Flag
        {
            get { return flag; }
            set { flag = value; }
        }

        /// <summary>
        /// Null when the response node was null; otherwise a list, possibly empty.
        /// </summary>
        private AttachmentList attachments;
        public AttachmentList Attachments
        {
            get { return attachments; }
            set { attachments = value; }
        }
    }

    /// <summary>
    /// Content type and content strings, used both when reading and, through JsonBuilder.FromBody,
    /// when writing.
    /// </summary>
    internal class MessageBody
    {
        private string contentType;
        public string ContentType
        {
            get { return contentType; }
            set { contentType = value; }
        }

        private string content;
        public string Content
        {
            get { return content; }
            set { content = value; }
        }
    }

    /// <summary>
    /// Flag status string plus three optional dates filled by MessageReader.ReadFlag.
    /// </summary>
    internal class MessageFlag
    {
        private string flagStatus;
        public string FlagStatus
        {
            get { return flagStatus; }
            set { flagStatus = value; }
        }

        /// <summary>
        /// Read with the date-only argument, matching how JsonBuilder writes this field.
        /// </summary>
        private DateTime? completedDateTime;
        public DateTime? CompletedDateTime
        {
            get { return completedDateTime; }
            set { completedDateTime = value; }
        }

        private DateTime? dueDateTime;
        public DateTime? DueDateTime
        {
            get { return dueDateTime; }
            set { dueDateTime = value; }
        }

        private DateTime? startDateTime;
        public DateTime? StartDateTime
        {
            get { return startDateTime; }
            set { startDateTime = value; }
        }
    }

    /// <summary>
    /// Starts with an empty list that FolderListReader fills in response order.
    /// </summary>
    internal class FolderList
    {
        public FolderList()
        {
            Folders = new List<FolderInfo>();
        }

        private List<FolderInfo> folders;
        public List<FolderInfo> Folders
        {
            get { return folders; }
            set { folders = value; }
        }
    }

    /// <summary>
    /// One folder as read by FolderReader; any member missing from the node leaves its property
    /// null.
    /// </summary>
    internal class FolderInfo
    {
        private string id;
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        private string parentFolderId;
        public string ParentFolderId
        {
            get { return parentFolderId; }
            set { parentFolderId = value; }
        }

        private string displayName;
        public string DisplayName
        {
            get { return displayName; }
            set { displayName = value; }
        }

        private int? childFolderCount;
        public int? ChildFolderCount
        {
            get { return childFolderCount; }
            set { childFolderCount = value; }
        }

        private long? unreadItemCount;
        public long? UnreadItemCount
        {
            get { return unreadItemCount; }
            set { unreadItemCount = value; }
        }

        private long? totalItemCount;
        public long? TotalItemCount
        {
            get { return totalItemCount; }
            set { totalItemCount = value; }
        }

        private long? sizeInBytes;
        public long? SizeInBytes
        {
            get { return sizeInBytes; }
            set { sizeInBytes = value; }
        }

        private bool? isHidden;
        public bool? IsHidden
        {
            get { return isHidden; }
            set { isHidden = value; }
        }
    }

    /// <summary>
    /// Starts with an empty list that AttachmentListReader fills.
    /// </summary>
    internal class AttachmentList
    {
        public AttachmentList()
        {
            Attachments = new List<FileAttachmentInfo>();
        }

        private List<FileAttachmentInfo> attachments;
        public List<FileAttachmentInfo> Attachments
        {
            get { return attachments; }
            set { attachments = value; }
        }
    }

    /// <summary>
    /// Base properties shared by attachments; the readers shown here only create the
    /// FileAttachmentInfo subclass.
    /// </summary>
    internal class AttachmentInfo
    {
        private string odataType;
        public string ODataType
        {
            get { return odataType; }
            set { odataType = value; }
        }

        private string id;
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private string contentType;
        public string ContentType
        {
            get { return contentType; }
            set { contentType = value; }
        }

        private long? size;
        public long? Size
        {
            get { return size; }
            set { size = value; }
        }

        private bool? isInline;
        public bool? IsInline
        {
            get { return isInline; }
            set { isInline = value; }
        }

        private DateTime? lastModifiedDateTime;
        public DateTime? LastModifiedDateTime
        {
            get { return lastModifiedDateTime; }
            set { lastModifiedDateTime = value; }
        }
    }

    /// <summary>
    /// Adds the content ID, location and encoded content bytes to the base attachment fields.
    /// </summary>
    internal class FileAttachmentInfo : AttachmentInfo
    {
        private string contentId;
        public string ContentId
        {
            get { return contentId; }
            set { contentId = value; }
        }

        private string contentLocation;
        public string ContentLocation
        {
            get { return contentLocation; }
            set { contentLocation = value; }
        }

        /// <summary>
        /// Holds the contentBytes text as received, not decoded bytes.
        /// </summary>
        private string contentBytes;
        public string ContentBytes
        {
            get { return contentBytes; }
            set { contentBytes = value; }
        }
    }
}
