// Part of the Microsoft Graph stand-in (see GraphServer.cs): the routes of the mail API on the in-memory mailbox.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;

namespace Stubs.GraphServer
{
    public sealed partial class GraphServer
    {
        private GraphReply Handle(HttpListenerRequest request, byte[] body)
        {
            string authorization = request.Headers["Authorization"];
            if (authorization == null || authorization != "Bearer " + AccessToken)
            {
                throw new GraphError(401, "InvalidAuthenticationToken", authorization == null ? "Access token is empty." : "Access token validation failure. Invalid audience.");
            }
            string method = request.HttpMethod;
            var query = ParseQuery(request.Url.Query);
            var path = request.Url.AbsolutePath.Split('/', StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToList();
            if (path.Count < 2 || path[0] != "v1.0")
            {
                throw new GraphError(400, "BadRequest", "Invalid version.");
            }
            int at;
            if (path[1] == "me")
            {
                at = 2;
            }
            else if (path[1] == "users" && path.Count > 2)
            {
                if (!string.Equals(path[2], UserAddress, StringComparison.OrdinalIgnoreCase))
                {
                    throw new GraphError(404, "ErrorInvalidUser", "The requested user '" + path[2] + "' is invalid.");
                }
                at = 3;
            }
            else
            {
                throw new GraphError(400, "BadRequest", "Resource not found for the segment '" + path[1] + "'.");
            }
            var rest = path.Skip(at).ToList();
            string Seg(int i) => i < rest.Count ? rest[i] : null;

            if (rest.Count == 0 && method == "GET")
            {
                string name = UserAddress.Split('@')[0];
                return GraphReply.Json(200, new JsonObject { ["id"] = "0f1e2d3c", ["displayName"] = name, ["mail"] = UserAddress, ["userPrincipalName"] = UserAddress });
            }
            if (Seg(0) == "sendMail" && rest.Count == 1 && method == "POST")
            {
                var message = MessageFromRequest(request, body, out bool saveToSentItems);
                Submit(message, saveToSentItems);
                return GraphReply.Empty(202);
            }
            if (Seg(0) == "mailFolders")
            {
                return HandleFolders(method, rest, query, body);
            }
            if (Seg(0) == "messages")
            {
                return HandleMessages(method, rest.Skip(1).ToList(), null, query, request, body);
            }
            throw new GraphError(400, "BadRequest", "Resource not found for the segment '" + Seg(0) + "'.");
        }

        private GraphReply HandleFolders(string method, List<string> rest, Dictionary<string, string> query, byte[] body)
        {
            var root = FindFolder("msgfolderroot");
            if (rest.Count == 1)
            {
                if (method == "GET")
                {
                    return FolderList(root, query);
                }
                if (method == "POST")
                {
                    return CreateFolder(root, body);
                }
            }
            var folder = FindFolder(rest[1]) ?? throw new GraphError(404, "ErrorItemNotFound", "The specified object was not found in the store.");
            if (rest.Count == 2)
            {
                switch (method)
                {
                    case "GET":
                        return GraphReply.Json(200, FolderJson(folder));
                    case "DELETE":
                        if (folder.WellKnownName != null)
                        {
                            throw new GraphError(403, "ErrorDeleteDistinguishedFolder", "Distinguished folders cannot be deleted.");
                        }
                        DeleteFolder(folder);
                        return GraphReply.Empty(204);
                    case "PATCH":
                        folder.DisplayName = (string)JsonNode.Parse(body)["displayName"] ?? folder.DisplayName;
                        return GraphReply.Json(200, FolderJson(folder));
                }
            }
            if (rest[2] == "childFolders" && rest.Count == 3)
            {
                if (method == "GET")
                {
                    return FolderList(folder, query);
                }
                if (method == "POST")
                {
                    return CreateFolder(folder, body);
                }
            }
            if (rest[2] == "messages")
            {
                return HandleMessages(method, rest.Skip(3).ToList(), folder, query, null, body);
            }
            throw new GraphError(405, "ErrorInvalidRequest", "The OData request is not supported.");
        }

        private GraphReply FolderList(GraphFolder parent, Dictionary<string, string> query)
        {
            var children = folders.Where(f => f.ParentId == parent.Id).Select(FolderJson).ToList();
            return Page(children, query, "mailFolders");
        }

        private GraphReply CreateFolder(GraphFolder parent, byte[] body)
        {
            string name = (string)JsonNode.Parse(body)["displayName"];
            if (string.IsNullOrEmpty(name))
            {
                throw new GraphError(400, "ErrorInvalidRequest", "The displayName property is required.");
            }
            if (folders.Any(f => f.ParentId == parent.Id && string.Equals(f.DisplayName, name, StringComparison.OrdinalIgnoreCase)))
            {
                throw new GraphError(409, "ErrorFolderExists", "A folder with the specified name already exists.");
            }
            return GraphReply.Json(201, FolderJson(AddFolder(null, name, parent.Id)));
        }

        private void DeleteFolder(GraphFolder folder)
        {
            foreach (var child in folders.Where(f => f.ParentId == folder.Id).ToList())
            {
                DeleteFolder(child);
            }
            messages.RemoveAll(m => m.FolderId == folder.Id);
            folders.Remove(folder);
        }

        private JsonObject FolderJson(GraphFolder folder)
        {
            var held = messages.Where(m => m.FolderId == folder.Id).ToList();
            return new JsonObject
            {
                ["id"] = folder.Id,
                ["displayName"] = folder.DisplayName,
                ["parentFolderId"] = folder.ParentId,
                ["childFolderCount"] = folders.Count(f => f.ParentId == folder.Id),
                ["unreadItemCount"] = held.Count(m => !m.IsRead),
                ["totalItemCount"] = held.Count,
                ["isHidden"] = false,
            };
        }

        private GraphReply HandleMessages(string method, List<string> rest, GraphFolder folder, Dictionary<string, string> query, HttpListenerRequest request, byte[] body)
        {
            if (rest.Count == 0)
            {
                if (method == "GET")
                {
                    IEnumerable<GraphMessage> list = folder == null ? messages : messages.Where(m => m.FolderId == folder.Id);
                    list = GraphQuery.Apply(list, query);
                    var select = GraphQuery.Select(query);
                    bool expand = query.TryGetValue("$expand", out string e) && e.StartsWith("attachments", StringComparison.Ordinal);
                    return Page(list.Select(m => m.ToJson(this, select, expand)).ToList(), query, "messages");
                }
                if (method == "POST")
                {
                    // a new message: a draft when made from MIME or in no folder
                    var message = MessageFromRequest(request, body, out _);
                    message.FolderId = (folder ?? FindFolder("drafts")).Id;
                    message.IsDraft = folder == null || folder.WellKnownName == "drafts";
                    messages.Add(message);
                    return GraphReply.Json(201, message.ToJson(this, null, false));
                }
            }
            var found = messages.FirstOrDefault(m => m.Id == rest[0] && (folder == null || m.FolderId == folder.Id)) ?? throw new GraphError(404, "ErrorItemNotFound", "The specified object was not found in the store.");
            string action = rest.Count > 1 ? rest[1] : null;
            switch (method + " " + action)
            {
                case "GET ":
                    return GraphReply.Json(200, found.ToJson(this, GraphQuery.Select(query), query.TryGetValue("$expand", out string x) && x.StartsWith("attachments", StringComparison.Ordinal)));
                case "GET $value":
                    return GraphReply.Raw(found.GetMime(), "text/plain");
                case "PATCH ":
                    found.Patch(JsonNode.Parse(body).AsObject());
                    return GraphReply.Json(200, found.ToJson(this, null, false));
                case "DELETE ":
                    var deleted = FindFolder("deleteditems");
                    if (found.FolderId == deleted.Id)
                    {
                        messages.Remove(found);
                    }
                    else
                    {
                        found.FolderId = deleted.Id;
                    }
                    return GraphReply.Empty(204);
                case "POST permanentDelete":
                    messages.Remove(found);
                    return GraphReply.Empty(204);
                case "POST move":
                case "POST copy":
                    var target = FindFolder((string)JsonNode.Parse(body)["destinationId"] ?? "") ?? throw new GraphError(400, "ErrorInvalidIdMalformed", "Id is malformed.");
                    var moved = found.CopyAs(NewId());
                    moved.FolderId = target.Id;
                    if (action == "move")
                    {
                        messages.Remove(found);
                    }
                    messages.Add(moved);
                    return GraphReply.Json(201, moved.ToJson(this, null, false));
                case "POST send":
                    if (!found.IsDraft)
                    {
                        throw new GraphError(400, "ErrorInvalidOperation", "Only drafts can be sent.");
                    }
                    messages.Remove(found);
                    Submit(found, true);
                    return GraphReply.Empty(202);
            }
            if (action == "attachments")
            {
                return HandleAttachments(method, found, rest.Skip(2).ToList(), body);
            }
            throw new GraphError(405, "ErrorInvalidRequest", "The OData request is not supported.");
        }

        private GraphReply HandleAttachments(string method, GraphMessage message, List<string> rest, byte[] body)
        {
            if (rest.Count == 0)
            {
                if (method == "GET")
                {
                    return GraphReply.Json(200, new JsonObject { ["value"] = new JsonArray(message.Attachments.Select(a => (JsonNode)a.ToJson(true)).ToArray()) });
                }
                if (method == "POST")
                {
                    var json = JsonNode.Parse(body).AsObject();
                    if ((string)json["@odata.type"] != "#microsoft.graph.fileAttachment")
                    {
                        throw new GraphError(400, "ErrorInvalidRequest", "Only file attachments are supported.");
                    }
                    var attachment = new GraphAttachment
                    {
                        Id = NewId(),
                        Name = (string)json["name"],
                        ContentType = (string)json["contentType"] ?? "application/octet-stream",
                        ContentId = (string)json["contentId"],
                        IsInline = (bool?)json["isInline"] ?? false,
                        Content = Convert.FromBase64String((string)json["contentBytes"] ?? ""),
                    };
                    message.Attachments.Add(attachment);
                    message.Changed();
                    return GraphReply.Json(201, attachment.ToJson(true));
                }
            }
            var found = message.Attachments.FirstOrDefault(a => a.Id == rest[0]) ?? throw new GraphError(404, "ErrorItemNotFound", "The specified object was not found in the store.");
            if (rest.Count == 1 && method == "GET")
            {
                return GraphReply.Json(200, found.ToJson(true));
            }
            if (rest.Count == 1 && method == "DELETE")
            {
                message.Attachments.Remove(found);
                message.Changed();
                return GraphReply.Empty(204);
            }
            if (rest.Count == 2 && rest[1] == "$value" && method == "GET")
            {
                return GraphReply.Raw(found.Content, found.ContentType);
            }
            throw new GraphError(405, "ErrorInvalidRequest", "The OData request is not supported.");
        }

        /// <summary>A message sent: kept in Sent Items, and delivered to the Inbox when the mailbox owner is a recipient.</summary>
        private void Submit(GraphMessage message, bool saveToSentItems)
        {
            message.IsDraft = false;
            message.SentDateTime = message.ReceivedDateTime = DateTime.UtcNow;
            if (message.From.Count == 0)
            {
                message.From.Add(new GraphAddress(null, UserAddress));
            }
            if (saveToSentItems)
            {
                var sent = message.CopyAs(NewId());
                sent.FolderId = FindFolder("sentitems").Id;
                sent.IsRead = true;
                messages.Add(sent);
            }
            if (message.To.Concat(message.Cc).Concat(message.Bcc).Any(a => string.Equals(a.Address, UserAddress, StringComparison.OrdinalIgnoreCase)))
            {
                var received = message.CopyAs(NewId());
                received.FolderId = FindFolder("inbox").Id;
                received.IsRead = false;
                messages.Add(received);
            }
        }

        /// <summary>The message of a sendMail or create request: base64 MIME as text/plain, or a JSON message resource.</summary>
        private GraphMessage MessageFromRequest(HttpListenerRequest request, byte[] body, out bool saveToSentItems)
        {
            saveToSentItems = true;
            string contentType = request?.ContentType ?? "application/json";
            if (contentType.StartsWith("text/plain", StringComparison.OrdinalIgnoreCase))
            {
                byte[] mime;
                try
                {
                    mime = Convert.FromBase64String(Encoding.ASCII.GetString(body).Trim());
                }
                catch (FormatException)
                {
                    throw new GraphError(400, "ErrorMimeContentInvalidBase64String", "Invalid base64 string for MIME content.");
                }
                return GraphMessage.FromMime(NewId(), mime);
            }
            var json = JsonNode.Parse(body).AsObject();
            if (json["message"] is JsonObject inner)
            {
                saveToSentItems = (bool?)json["saveToSentItems"] ?? true;
                json = inner;
            }
            var message = new GraphMessage { Id = NewId() };
            message.Patch(json);
            return message;
        }

        private GraphReply Page(List<JsonObject> items, Dictionary<string, string> query, string what)
        {
            int skip = query.TryGetValue("$skip", out string s) ? int.Parse(s) : 0;
            int top = query.TryGetValue("$top", out string t) ? int.Parse(t) : 10;
            var page = items.Skip(skip).Take(top).ToArray();
            var result = new JsonObject();
            if (query.TryGetValue("$count", out string c) && c == "true")
            {
                result["@odata.count"] = items.Count;
            }
            result["value"] = new JsonArray(page);
            if (skip + top < items.Count)
            {
                var next = new Dictionary<string, string>(query) { ["$skip"] = (skip + top).ToString(), ["$top"] = top.ToString() };
                result["@odata.nextLink"] = BaseUri + "/v1.0/me/" + what + "?" + string.Join("&", next.Select(p => p.Key + "=" + Uri.EscapeDataString(p.Value)));
            }
            return GraphReply.Json(200, result);
        }

        private static Dictionary<string, string> ParseQuery(string query)
        {
            var result = new Dictionary<string, string>();
            foreach (string pair in query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                string key = Uri.UnescapeDataString(eq < 0 ? pair : pair.Substring(0, eq));
                result[key] = eq < 0 ? "" : Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
            }
            return result;
        }
    }
}
