// Part of the EWS stand-in (see EwsServer.cs): the SOAP operations on the in-memory mailbox.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Stubs.Ews
{
    public sealed partial class EwsServer
    {
        /// <summary>The response element of an operation, or null for an operation that is not answered.</summary>
        private XElement Handle(XElement op)
        {
            string name = op.Name.LocalName;
            switch (name)
            {
                case "GetFolder":
                    return Reply(name, FolderIds(op).Select(id => Entry(() => FolderList(FolderById(id), BaseShape(op, "FolderShape")))));
                case "FindFolder":
                    return Reply(name, FolderIds(op, "ParentFolderIds").Select(id => Entry(() => FindFolder(FolderById(id), (string)op.Attribute("Traversal") == "Deep", BaseShape(op, "FolderShape")))));
                case "CreateFolder":
                    return Reply(name, op.Element(M + "Folders").Elements().Select(f => Entry(() => CreateFolder(FolderById(FolderIds(op, "ParentFolderId").Single()), (string)f.Element(T + "DisplayName")))));
                case "DeleteFolder":
                    return Reply(name, FolderIds(op).Select(id => Entry(() => DeleteFolder(FolderById(id)))));
                case "MoveFolder":
                case "CopyFolder":
                    return Reply(name, FolderIds(op).Select(id => Entry(() => MoveOrCopyFolder(FolderById(id), FolderById(FolderIds(op, "ToFolderId").Single()), name == "CopyFolder"))));
                case "EmptyFolder":
                    return Reply(name, FolderIds(op).Select(id => Entry(() => EmptyFolder(FolderById(id), (bool?)op.Attribute("DeleteSubFolders") ?? false))));
                case "SyncFolderHierarchy":
                    return Reply(name, new[] { Entry(() => SyncFolderHierarchy(op)) });
                case "FindItem":
                    return Reply(name, FolderIds(op, "ParentFolderIds").Select(id => Entry(() => FindItem(op, FolderById(id)))));
                case "GetItem":
                    return Reply(name, ItemIds(op).Select(id => Entry(() => GetItem(op, ItemById(id)))));
                case "CreateItem":
                    return Reply(name, op.Element(M + "Items").Elements().Select(item => Entry(() => CreateItem(op, item))));
                case "SendItem":
                    return Reply(name, ItemIds(op).Select(id => Entry(() => SendItem(op, ItemById(id)))));
                case "DeleteItem":
                    return Reply(name, ItemIds(op).Select(id => Entry(() => DeleteItem(ItemById(id), (string)op.Attribute("DeleteType")))));
                case "MoveItem":
                case "CopyItem":
                    return Reply(name, ItemIds(op).Select(id => Entry(() => MoveOrCopyItem(ItemById(id), FolderById(FolderIds(op, "ToFolderId").Single()), name == "CopyItem"))));
                case "UpdateItem":
                    return Reply(name, op.Element(M + "ItemChanges").Elements(T + "ItemChange").Select(change => Entry(() => UpdateItem(change))));
                case "CreateAttachment":
                    return Reply(name, op.Element(M + "Attachments").Elements().Select(a => Entry(() => CreateAttachment(ItemById((string)op.Element(M + "ParentItemId").Attribute("Id")), a))));
                case "GetAttachment":
                    return Reply(name, op.Element(M + "AttachmentIds").Elements().Select(a => Entry(() => GetAttachment((string)a.Attribute("Id")))));
                case "DeleteAttachment":
                    return Reply(name, op.Element(M + "AttachmentIds").Elements().Select(a => Entry(() => DeleteAttachment((string)a.Attribute("Id")))));
                case "ResolveNames":
                    return Reply(name, new[] { Entry(() => ResolveNames((string)op.Element(M + "UnresolvedEntry"))) });
                default:
                    return null;
            }
        }

        private static Func<object[]> Entry(Func<object[]> body)
        {
            return body;
        }

        /// <summary>One response message for each entry; an entry that fails gives an Error message with its code.</summary>
        private static XElement Reply(string operation, IEnumerable<Func<object[]>> entries)
        {
            var messages = new XElement(M + "ResponseMessages");
            foreach (var entry in entries.ToList())
            {
                var message = new XElement(M + operation + "ResponseMessage");
                try
                {
                    object[] content = entry();
                    message.Add(new XAttribute("ResponseClass", "Success"), new XElement(M + "ResponseCode", "NoError"), content);
                }
                catch (EwsError e)
                {
                    message.Add(new XAttribute("ResponseClass", "Error"), new XElement(M + "MessageText", e.Message), new XElement(M + "ResponseCode", e.Code),
                        new XElement(M + "DescriptiveLinkKey", 0));
                }
                messages.Add(message);
            }
            return new XElement(M + operation + "Response", messages);
        }

        private static IEnumerable<string> FolderIds(XElement op, string element = "FolderIds")
        {
            var ids = op.Element(M + element);
            if (ids == null)
            {
                throw new InvalidOperationException(element + " missing.");
            }
            return ids.Elements().Select(id => (string)id.Attribute("Id")).ToList();
        }

        private static IEnumerable<string> ItemIds(XElement op)
        {
            return op.Element(M + "ItemIds").Elements().Select(id => (string)id.Attribute("Id")).ToList();
        }

        private static string BaseShape(XElement op, string shape)
        {
            return (string)op.Element(M + shape)?.Element(T + "BaseShape") ?? "Default";
        }

        private EwsFolder FolderById(string id)
        {
            return FindFolder(id) ?? throw new EwsError("ErrorFolderNotFound", "The specified folder could not be found in the store.");
        }

        private EwsMessage ItemById(string id)
        {
            return messages.FirstOrDefault(m => m.Id == id) ?? throw new EwsError("ErrorItemNotFound", "The specified object was not found in the store.");
        }

        private IEnumerable<EwsFolder> Descendants(EwsFolder folder)
        {
            foreach (var child in folders.Where(f => f.ParentId == folder.Id).ToList())
            {
                yield return child;
                foreach (var below in Descendants(child))
                {
                    yield return below;
                }
            }
        }

        private XElement FolderXml(EwsFolder folder, string shape)
        {
            var xml = new XElement(T + "Folder", new XElement(T + "FolderId", new XAttribute("Id", folder.Id), new XAttribute("ChangeKey", folder.ChangeKey)));
            if (shape != "IdOnly")
            {
                if (folder.ParentId != null)
                {
                    var parent = FindFolder(folder.ParentId);
                    xml.Add(new XElement(T + "ParentFolderId", new XAttribute("Id", parent.Id), new XAttribute("ChangeKey", parent.ChangeKey)));
                }
                xml.Add(new XElement(T + "FolderClass", "IPF.Note"), new XElement(T + "DisplayName", folder.DisplayName),
                    new XElement(T + "TotalCount", messages.Count(m => m.FolderId == folder.Id)),
                    new XElement(T + "ChildFolderCount", folders.Count(f => f.ParentId == folder.Id)),
                    new XElement(T + "UnreadCount", messages.Count(m => m.FolderId == folder.Id && !m.IsRead)));
            }
            return xml;
        }

        private object[] FolderList(EwsFolder folder, string shape)
        {
            return new object[] { new XElement(M + "Folders", FolderXml(folder, shape)) };
        }

        private object[] FindFolder(EwsFolder parent, bool deep, string shape)
        {
            var found = deep ? Descendants(parent).ToList() : folders.Where(f => f.ParentId == parent.Id).ToList();
            return new object[]
            {
                new XElement(M + "RootFolder", new XAttribute("TotalItemsInView", found.Count), new XAttribute("IncludesLastItemInRange", true),
                    new XElement(T + "Folders", found.Select(f => FolderXml(f, shape)))),
            };
        }

        private object[] CreateFolder(EwsFolder parent, string displayName)
        {
            if (string.IsNullOrEmpty(displayName))
            {
                throw new EwsError("ErrorInvalidFolderId", "A folder needs a display name.");
            }
            if (folders.Any(f => f.ParentId == parent.Id && string.Equals(f.DisplayName, displayName, StringComparison.OrdinalIgnoreCase)))
            {
                throw new EwsError("ErrorFolderExists", "A folder with the specified name already exists.");
            }
            return FolderList(AddFolder(null, displayName, parent.Id), "IdOnly");
        }

        private object[] DeleteFolder(EwsFolder folder)
        {
            if (folder.DistinguishedName != null)
            {
                throw new EwsError("ErrorDeleteDistinguishedFolder", "Distinguished folders cannot be deleted.");
            }
            foreach (var gone in Descendants(folder).Append(folder).ToList())
            {
                messages.RemoveAll(m => m.FolderId == gone.Id);
                folders.Remove(gone);
                folderLog.Add((++sequence, gone.Id));
            }
            return new object[0];
        }

        private object[] MoveOrCopyFolder(EwsFolder folder, EwsFolder target, bool copy)
        {
            if (folder.DistinguishedName != null && !copy)
            {
                throw new EwsError("ErrorMoveDistinguishedFolder", "Distinguished folders cannot be moved.");
            }
            if (target == folder || Descendants(folder).Contains(target))
            {
                throw new EwsError("ErrorMoveCopyFailed", "A folder cannot be moved or copied into itself.");
            }
            if (folders.Any(f => f.ParentId == target.Id && string.Equals(f.DisplayName, folder.DisplayName, StringComparison.OrdinalIgnoreCase)))
            {
                throw new EwsError("ErrorFolderExists", "A folder with the specified name already exists.");
            }
            if (!copy)
            {
                folder.ParentId = target.Id;
                Touch(folder);
                return FolderList(folder, "IdOnly");
            }
            return FolderList(CopyTree(folder, target.Id), "IdOnly");
        }

        private EwsFolder CopyTree(EwsFolder folder, string parentId)
        {
            var copy = AddFolder(null, folder.DisplayName, parentId);
            foreach (var message in messages.Where(m => m.FolderId == folder.Id).ToList())
            {
                messages.Add(message.Copy(NewId(), copy.Id));
            }
            foreach (var child in folders.Where(f => f.ParentId == folder.Id).ToList())
            {
                CopyTree(child, copy.Id);
            }
            return copy;
        }

        private object[] EmptyFolder(EwsFolder folder, bool deleteSubFolders)
        {
            messages.RemoveAll(m => m.FolderId == folder.Id);
            if (deleteSubFolders)
            {
                foreach (var gone in Descendants(folder).ToList())
                {
                    messages.RemoveAll(m => m.FolderId == gone.Id);
                    folders.Remove(gone);
                    folderLog.Add((++sequence, gone.Id));
                }
            }
            return new object[0];
        }

        /// <summary>The folders below the sync folder changed since the sync state (a sequence number): created, updated, deleted.</summary>
        private object[] SyncFolderHierarchy(XElement op)
        {
            var syncFolder = op.Element(M + "SyncFolderId") != null ? FolderById(FolderIds(op, "SyncFolderId").Single()) : FindFolder("root");
            int since = 0;
            string state = (string)op.Element(M + "SyncState");
            if (state != null && !int.TryParse(state, NumberStyles.None, CultureInfo.InvariantCulture, out since))
            {
                throw new EwsError("ErrorInvalidSyncStateData", "The sync state is not valid.");
            }
            var below = new HashSet<string>(Descendants(syncFolder).Select(f => f.Id));
            var changes = new XElement(M + "Changes");
            foreach (var touched in folderLog.Where(e => e.Seq > since).GroupBy(e => e.FolderId))
            {
                var folder = FindFolder(touched.Key);
                if (folder == null)
                {
                    if (folderLog.Any(e => e.FolderId == touched.Key && e.Seq <= since))
                    {
                        changes.Add(new XElement(T + "Delete", new XElement(T + "FolderId", new XAttribute("Id", touched.Key))));
                    }
                }
                else if (below.Contains(folder.Id))
                {
                    bool created = !folderLog.Any(e => e.FolderId == folder.Id && e.Seq <= since);
                    changes.Add(new XElement(T + (created ? "Create" : "Update"), FolderXml(folder, "Default")));
                }
            }
            return new object[]
            {
                new XElement(M + "SyncState", sequence.ToString(CultureInfo.InvariantCulture)),
                new XElement(M + "IncludesLastFolderInRange", true),
                changes,
            };
        }

        private object[] FindItem(XElement op, EwsFolder folder)
        {
            IEnumerable<EwsMessage> found = messages.Where(m => m.FolderId == folder.Id);
            var restriction = op.Element(M + "Restriction")?.Elements().FirstOrDefault();
            if (restriction != null)
            {
                found = found.Where(m => Matches(restriction, m));
            }
            var order = op.Element(M + "SortOrder")?.Element(T + "FieldOrder");
            found = (string)order?.Attribute("Order") == "Ascending" ? found.OrderBy(m => m.Received) : found.OrderByDescending(m => m.Received);
            var all = found.ToList();
            var paging = op.Element(M + "IndexedPageItemView");
            int offset = (int?)paging?.Attribute("Offset") ?? 0;
            int max = (int?)paging?.Attribute("MaxEntriesReturned") ?? int.MaxValue;
            var page = all.Skip(offset).Take(max).ToList();
            string shape = BaseShape(op, "ItemShape");
            return new object[]
            {
                new XElement(M + "RootFolder", new XAttribute("IndexedPagingOffset", offset + page.Count), new XAttribute("TotalItemsInView", all.Count),
                    new XAttribute("IncludesLastItemInRange", offset + page.Count >= all.Count),
                    new XElement(T + "Items", page.Select(m => MessageXml(m, shape, false)))),
            };
        }

        /// <summary>A restriction (Contains, IsEqualTo, And, Or, Not on item:Subject, item:Body, message:From) on a message.</summary>
        private static bool Matches(XElement condition, EwsMessage message)
        {
            switch (condition.Name.LocalName)
            {
                case "And":
                    return condition.Elements().All(c => Matches(c, message));
                case "Or":
                    return condition.Elements().Any(c => Matches(c, message));
                case "Not":
                    return !Matches(condition.Elements().Single(), message);
                case "Contains":
                case "IsEqualTo":
                    string field = (string)condition.Element(T + "FieldURI")?.Attribute("FieldURI");
                    string constant = (string)condition.Descendants(T + "Constant").FirstOrDefault()?.Attribute("Value") ?? "";
                    string value = field switch
                    {
                        "item:Subject" => message.Subject,
                        "item:Body" => message.Text,
                        "message:From" => message.From,
                        _ => throw new EwsError("ErrorUnsupportedPathForQuery", "The property " + field + " cannot be used in a restriction here."),
                    } ?? "";
                    bool ignoreCase = ((string)condition.Attribute("ContainmentComparison") ?? "").Contains("IgnoreCase");
                    var comparison = ignoreCase || condition.Name.LocalName == "IsEqualTo" ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
                    if (condition.Name.LocalName == "IsEqualTo")
                    {
                        return string.Equals(value, constant, comparison);
                    }
                    return (string)condition.Attribute("ContainmentMode") == "Prefixed" ? value.StartsWith(constant, comparison) : value.IndexOf(constant, comparison) >= 0;
                default:
                    throw new EwsError("ErrorUnsupportedQueryFilter", condition.Name.LocalName + " is not supported in a restriction here.");
            }
        }

        private XElement MessageXml(EwsMessage message, string shape, bool mime)
        {
            var xml = new XElement(T + "Message");
            if (mime)
            {
                xml.Add(new XElement(T + "MimeContent", new XAttribute("CharacterSet", "UTF-8"), Convert.ToBase64String(message.Mime)));
            }
            xml.Add(new XElement(T + "ItemId", new XAttribute("Id", message.Id), new XAttribute("ChangeKey", message.ChangeKey)));
            if (shape != "IdOnly")
            {
                var folder = FindFolder(message.FolderId);
                xml.Add(new XElement(T + "ParentFolderId", new XAttribute("Id", folder.Id), new XAttribute("ChangeKey", folder.ChangeKey)),
                    new XElement(T + "ItemClass", "IPM.Note"), new XElement(T + "Subject", message.Subject),
                    new XElement(T + "DateTimeReceived", message.Received.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture)),
                    new XElement(T + "Size", message.Mime.Length));
                if (shape == "AllProperties" && message.Attachments.Count > 0)
                {
                    xml.Add(new XElement(T + "Attachments", message.Attachments.Select(a => AttachmentXml(a, false))));
                }
                xml.Add(new XElement(T + "HasAttachments", message.Attachments.Count > 0 ? "true" : "false"));
                if (message.From != null)
                {
                    xml.Add(new XElement(T + "From", new XElement(T + "Mailbox", new XElement(T + "EmailAddress", message.From))));
                }
                xml.Add(new XElement(T + "IsRead", message.IsRead ? "true" : "false"));
            }
            return xml;
        }

        private object[] GetItem(XElement op, EwsMessage message)
        {
            var shape = op.Element(M + "ItemShape");
            bool mime = (bool?)shape?.Element(T + "IncludeMimeContent") ?? false;
            return new object[] { new XElement(M + "Items", MessageXml(message, BaseShape(op, "ItemShape"), mime)) };
        }

        private EwsMessage MessageFromXml(XElement item)
        {
            string mime = (string)item.Element(T + "MimeContent");
            if (mime == null)
            {
                throw new EwsError("ErrorMimeContentInvalid", "Only messages given as MimeContent are taken here.");
            }
            return EwsMessage.FromMime(NewId(), Convert.FromBase64String(mime));
        }

        private object[] CreateItem(XElement op, XElement item)
        {
            string disposition = (string)op.Attribute("MessageDisposition") ?? "SaveOnly";
            var saveFolder = op.Element(M + "SavedItemFolderId") != null ? FolderById(FolderIds(op, "SavedItemFolderId").Single()) : null;
            var message = MessageFromXml(item);
            message.IsRead = true;
            switch (disposition)
            {
                case "SaveOnly":
                    message.FolderId = (saveFolder ?? FindFolder("drafts")).Id;
                    messages.Add(message);
                    return new object[] { new XElement(M + "Items", MessageXml(message, "IdOnly", false)) };
                case "SendOnly":
                case "SendAndSaveCopy":
                    Send(message, disposition == "SendAndSaveCopy" ? saveFolder ?? FindFolder("sentitems") : null);
                    return new object[] { new XElement(M + "Items") };
                default:
                    throw new EwsError("ErrorInvalidRequest", "Unknown message disposition " + disposition + ".");
            }
        }

        /// <summary>Sends: a recipient that is this mailbox gets a copy in its Inbox; the sent copy goes to the save folder, if any.</summary>
        private void Send(EwsMessage message, EwsFolder saveFolder)
        {
            if (message.Recipients.Count == 0)
            {
                throw new EwsError("ErrorInvalidRecipients", "At least one recipient is required.");
            }
            if (message.Recipients.Any(r => string.Equals(r, UserAddress, StringComparison.OrdinalIgnoreCase)))
            {
                var delivered = message.Copy(NewId(), FindFolder("inbox").Id);
                delivered.IsRead = false;
                messages.Add(delivered);
            }
            messages.Remove(message);
            if (saveFolder != null)
            {
                message.FolderId = saveFolder.Id;
                messages.Add(message);
            }
        }

        private object[] SendItem(XElement op, EwsMessage message)
        {
            bool save = (bool?)op.Attribute("SaveItemToFolder") ?? true;
            var saveFolder = op.Element(M + "SavedItemFolderId") != null ? FolderById(FolderIds(op, "SavedItemFolderId").Single()) : FindFolder("sentitems");
            Send(message, save ? saveFolder : null);
            return new object[0];
        }

        private object[] DeleteItem(EwsMessage message, string deleteType)
        {
            var deleted = FindFolder("deleteditems");
            if (deleteType == "MoveToDeletedItems" && message.FolderId != deleted.Id)
            {
                message.FolderId = deleted.Id;
            }
            else
            {
                messages.Remove(message);
            }
            return new object[0];
        }

        private object[] MoveOrCopyItem(EwsMessage message, EwsFolder target, bool copy)
        {
            EwsMessage result;
            if (copy)
            {
                result = message.Copy(NewId(), target.Id);
                messages.Add(result);
            }
            else
            {
                // a moved item gets a new id, as on Exchange
                messages.Remove(message);
                result = message.Copy(NewId(), target.Id);
                messages.Add(result);
            }
            return new object[] { new XElement(M + "Items", MessageXml(result, "IdOnly", false)) };
        }

        private object[] UpdateItem(XElement change)
        {
            var message = ItemById((string)change.Element(T + "ItemId").Attribute("Id"));
            foreach (var set in change.Element(T + "Updates").Elements(T + "SetItemField"))
            {
                string field = (string)set.Element(T + "FieldURI")?.Attribute("FieldURI");
                var value = set.Element(T + "Message") ?? set.Element(T + "Item");
                switch (field)
                {
                    case "message:IsRead":
                        message.IsRead = (bool)value.Element(T + "IsRead");
                        break;
                    case "item:Subject":
                        message.Subject = (string)value.Element(T + "Subject");
                        break;
                    default:
                        throw new EwsError("ErrorInvalidPropertySet", "The property " + field + " cannot be set here.");
                }
            }
            message.ChangeKey = (int.Parse(message.ChangeKey, CultureInfo.InvariantCulture) + 1).ToString(CultureInfo.InvariantCulture);
            return new object[] { new XElement(M + "Items", MessageXml(message, "IdOnly", false)) };
        }

        private XElement AttachmentXml(EwsAttachment attachment, bool content)
        {
            var xml = new XElement(T + (attachment.IsItem ? "ItemAttachment" : "FileAttachment"),
                new XElement(T + "AttachmentId", new XAttribute("Id", attachment.Id)), new XElement(T + "Name", attachment.Name),
                new XElement(T + "ContentType", attachment.ContentType));
            if (content)
            {
                xml.Add(attachment.IsItem
                    ? new XElement(T + "Message", new XElement(T + "MimeContent", new XAttribute("CharacterSet", "UTF-8"), Convert.ToBase64String(attachment.ItemMime)))
                    : new XElement(T + "Content", Convert.ToBase64String(attachment.Content)));
            }
            return xml;
        }

        private object[] CreateAttachment(EwsMessage message, XElement xml)
        {
            var attachment = new EwsAttachment { Id = NewId(), Name = (string)xml.Element(T + "Name"), ContentType = (string)xml.Element(T + "ContentType") };
            if (xml.Name.LocalName == "ItemAttachment")
            {
                string mime = (string)(xml.Element(T + "Message") ?? xml.Element(T + "Item"))?.Element(T + "MimeContent");
                if (mime == null)
                {
                    throw new EwsError("ErrorMimeContentInvalid", "Only items given as MimeContent are attached here.");
                }
                attachment.ItemMime = Convert.FromBase64String(mime);
                attachment.ContentType = attachment.ContentType ?? "message/rfc822";
            }
            else
            {
                attachment.Content = Convert.FromBase64String((string)xml.Element(T + "Content") ?? "");
                attachment.ContentType = attachment.ContentType ?? "application/octet-stream";
            }
            message.Attachments.Add(attachment);
            message.ChangeKey = (int.Parse(message.ChangeKey, CultureInfo.InvariantCulture) + 1).ToString(CultureInfo.InvariantCulture);
            var result = AttachmentXml(attachment, false);
            result.Element(T + "AttachmentId").Add(new XAttribute("RootItemId", message.Id), new XAttribute("RootItemChangeKey", message.ChangeKey));
            return new object[] { new XElement(M + "Attachments", result) };
        }

        private (EwsMessage Message, EwsAttachment Attachment) AttachmentById(string id)
        {
            foreach (var message in messages)
            {
                var attachment = message.Attachments.FirstOrDefault(a => a.Id == id);
                if (attachment != null)
                {
                    return (message, attachment);
                }
            }
            throw new EwsError("ErrorInvalidAttachmentId", "The attachment could not be found.");
        }

        private object[] GetAttachment(string id)
        {
            return new object[] { new XElement(M + "Attachments", AttachmentXml(AttachmentById(id).Attachment, true)) };
        }

        private object[] DeleteAttachment(string id)
        {
            var (message, attachment) = AttachmentById(id);
            message.Attachments.Remove(attachment);
            return new object[] { new XElement(M + "RootItemId", new XAttribute("RootItemId", message.Id), new XAttribute("RootItemChangeKey", message.ChangeKey)) };
        }

        /// <summary>The directory's entries whose name or address holds the text.</summary>
        private object[] ResolveNames(string entry)
        {
            var found = directory.Where(d => d.Key.IndexOf(entry ?? "", StringComparison.OrdinalIgnoreCase) >= 0 || d.Value.IndexOf(entry ?? "", StringComparison.OrdinalIgnoreCase) >= 0).ToList();
            if (found.Count == 0)
            {
                throw new EwsError("ErrorNameResolutionNoResults", "No results were found.");
            }
            return new object[]
            {
                new XElement(M + "ResolutionSet", new XAttribute("TotalItemsInView", found.Count), new XAttribute("IncludesLastItemInRange", true),
                    found.Select(d => new XElement(T + "Resolution", new XElement(T + "Mailbox", new XElement(T + "Name", d.Key), new XElement(T + "EmailAddress", d.Value),
                        new XElement(T + "RoutingType", "SMTP"), new XElement(T + "MailboxType", "Mailbox"))))),
            };
        }
    }
}
