// Part of the Microsoft Graph stand-in (see GraphServer.cs): a message of the in-memory mailbox, read from and
// written to MIME, and shown as Graph's JSON message resource.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace Stubs.GraphServer
{
    internal sealed class GraphAddress
    {
        public string Name;
        public string Address;

        public GraphAddress(string name, string address)
        {
            Name = name;
            Address = address;
        }

        public JsonObject ToJson()
        {
            return new JsonObject { ["emailAddress"] = new JsonObject { ["name"] = Name ?? Address, ["address"] = Address } };
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Name) ? Address : "\"" + Name.Replace("\"", "") + "\" <" + Address + ">";
        }
    }

    internal sealed class GraphAttachment
    {
        public string Id;
        public string Name;
        public string ContentType;
        public string ContentId;
        public bool IsInline;
        public byte[] Content;
        public DateTime LastModified = DateTime.UtcNow;

        public JsonObject ToJson(bool withContent)
        {
            var json = new JsonObject
            {
                ["@odata.type"] = "#microsoft.graph.fileAttachment",
                ["id"] = Id,
                ["lastModifiedDateTime"] = LastModified.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture),
                ["name"] = Name,
                ["contentType"] = ContentType,
                ["size"] = Content.Length,
                ["isInline"] = IsInline,
                ["contentId"] = ContentId,
            };
            if (withContent)
            {
                json["contentBytes"] = Convert.ToBase64String(Content);
            }
            return json;
        }
    }

    internal sealed class GraphMessage
    {
        public string Id;
        public string FolderId;
        public string Subject = "";
        public string BodyContent = "";
        public string BodyType = "text";
        public string InternetMessageId;
        public string Importance = "normal";
        public bool IsRead;
        public bool IsDraft = true;
        public string FlagStatus = "notFlagged";
        public DateTime ReceivedDateTime = DateTime.UtcNow;
        public DateTime SentDateTime = DateTime.UtcNow;
        public DateTime LastModified = DateTime.UtcNow;
        public List<string> Categories = new List<string>();
        public List<GraphAddress> From = new List<GraphAddress>();
        public List<GraphAddress> To = new List<GraphAddress>();
        public List<GraphAddress> Cc = new List<GraphAddress>();
        public List<GraphAddress> Bcc = new List<GraphAddress>();
        public List<GraphAddress> ReplyTo = new List<GraphAddress>();
        public List<GraphAttachment> Attachments = new List<GraphAttachment>();

        /// <summary>The MIME the message came as, until a change makes it be written anew.</summary>
        private byte[] mime;

        public void Changed()
        {
            mime = null;
            LastModified = DateTime.UtcNow;
        }

        public GraphMessage CopyAs(string id)
        {
            var copy = (GraphMessage)MemberwiseClone();
            copy.Id = id;
            copy.Categories = new List<string>(Categories);
            copy.Attachments = Attachments.Select(a => new GraphAttachment { Id = a.Id, Name = a.Name, ContentType = a.ContentType, ContentId = a.ContentId, IsInline = a.IsInline, Content = a.Content }).ToList();
            return copy;
        }

        /// <summary>Sets the properties that a JSON message resource (create, PATCH, sendMail) holds.</summary>
        public void Patch(JsonObject json)
        {
            foreach (var property in json)
            {
                JsonNode value = property.Value;
                switch (property.Key)
                {
                    case "subject": Subject = (string)value ?? ""; break;
                    case "importance": Importance = (string)value; break;
                    case "isRead": IsRead = (bool)value; break;
                    case "categories": Categories = value.AsArray().Select(c => (string)c).ToList(); break;
                    case "internetMessageId": InternetMessageId = (string)value; break;
                    case "body":
                        BodyType = ((string)value["contentType"] ?? "text").ToLowerInvariant();
                        BodyContent = (string)value["content"] ?? "";
                        break;
                    case "flag": FlagStatus = (string)value["flagStatus"] ?? FlagStatus; break;
                    case "from": From = Addresses(new JsonArray(value.DeepClone())); break;
                    case "toRecipients": To = Addresses(value); break;
                    case "ccRecipients": Cc = Addresses(value); break;
                    case "bccRecipients": Bcc = Addresses(value); break;
                    case "replyTo": ReplyTo = Addresses(value); break;
                    case "attachments":
                        foreach (var a in value.AsArray())
                        {
                            Attachments.Add(new GraphAttachment { Id = "AAMk" + Guid.NewGuid().ToString("N"), Name = (string)a["name"], ContentType = (string)a["contentType"] ?? "application/octet-stream", Content = Convert.FromBase64String((string)a["contentBytes"] ?? "") });
                        }
                        break;
                }
            }
            Changed();
        }

        private static List<GraphAddress> Addresses(JsonNode value)
        {
            return value.AsArray().Select(r => new GraphAddress((string)r["emailAddress"]["name"], (string)r["emailAddress"]["address"])).ToList();
        }

        public JsonObject ToJson(GraphServer server, ISet<string> select, bool expandAttachments)
        {
            string Date(DateTime d) => d.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);
            JsonArray List(List<GraphAddress> list) => new JsonArray(list.Select(a => (JsonNode)a.ToJson()).ToArray());
            var all = new JsonObject
            {
                ["id"] = Id,
                ["createdDateTime"] = Date(ReceivedDateTime),
                ["lastModifiedDateTime"] = Date(LastModified),
                ["categories"] = new JsonArray(Categories.Select(c => (JsonNode)c).ToArray()),
                ["receivedDateTime"] = Date(ReceivedDateTime),
                ["sentDateTime"] = Date(SentDateTime),
                ["hasAttachments"] = Attachments.Any(a => !a.IsInline),
                ["internetMessageId"] = InternetMessageId,
                ["subject"] = Subject,
                ["bodyPreview"] = BodyContent.Length > 255 ? BodyContent.Substring(0, 255) : BodyContent,
                ["importance"] = Importance,
                ["parentFolderId"] = FolderId,
                ["isRead"] = IsRead,
                ["isDraft"] = IsDraft,
                ["body"] = new JsonObject { ["contentType"] = BodyType, ["content"] = BodyContent },
                ["sender"] = From.Count > 0 ? From[0].ToJson() : null,
                ["from"] = From.Count > 0 ? From[0].ToJson() : null,
                ["toRecipients"] = List(To),
                ["ccRecipients"] = List(Cc),
                ["bccRecipients"] = List(Bcc),
                ["replyTo"] = List(ReplyTo),
                ["flag"] = new JsonObject { ["flagStatus"] = FlagStatus },
            };
            JsonObject result = all;
            if (select != null)
            {
                result = new JsonObject();
                foreach (var property in all.ToList())
                {
                    if (property.Key == "id" || select.Contains(property.Key))
                    {
                        all.Remove(property.Key);
                        result[property.Key] = property.Value;
                    }
                }
            }
            if (expandAttachments)
            {
                result["attachments"] = new JsonArray(Attachments.Select(a => (JsonNode)a.ToJson(false)).ToArray());
            }
            return result;
        }

        /// <summary>The value a $filter or $orderby names (a property, or a path such as from/emailAddress/address).</summary>
        public object Property(string path)
        {
            switch (path)
            {
                case "id": return Id;
                case "subject": return Subject;
                case "body/content": return BodyContent;
                case "importance": return Importance;
                case "isRead": return IsRead;
                case "isDraft": return IsDraft;
                case "hasAttachments": return Attachments.Any(a => !a.IsInline);
                case "internetMessageId": return InternetMessageId;
                case "parentFolderId": return FolderId;
                case "receivedDateTime": return ReceivedDateTime;
                case "sentDateTime": return SentDateTime;
                case "lastModifiedDateTime": return LastModified;
                case "flag/flagStatus": return FlagStatus;
                case "from/emailAddress/address":
                case "sender/emailAddress/address": return From.FirstOrDefault()?.Address;
                case "from/emailAddress/name":
                case "sender/emailAddress/name": return From.FirstOrDefault()?.Name;
                default: throw new GraphError(400, "BadRequest", "Could not find a property named '" + path + "' on type 'microsoft.graph.message'.");
            }
        }

        /// <summary>The message as MIME: as it came, or written from its properties after a change.</summary>
        public byte[] GetMime()
        {
            if (mime != null)
            {
                return mime;
            }
            var text = new StringBuilder();
            void Header(string name, string value)
            {
                if (!string.IsNullOrEmpty(value))
                {
                    text.Append(name).Append(": ").Append(value).Append("\r\n");
                }
            }
            Header("From", string.Join(", ", From));
            Header("To", string.Join(", ", To));
            Header("Cc", string.Join(", ", Cc));
            Header("Subject", Subject.Any(c => c > 126) ? "=?utf-8?B?" + Convert.ToBase64String(Encoding.UTF8.GetBytes(Subject)) + "?=" : Subject);
            Header("Date", SentDateTime.ToString("ddd, dd MMM yyyy HH:mm:ss +0000", CultureInfo.InvariantCulture));
            Header("Message-ID", InternetMessageId);
            Header("MIME-Version", "1.0");
            string bodyType = BodyType == "html" ? "text/html" : "text/plain";
            string body = Convert.ToBase64String(Encoding.UTF8.GetBytes(BodyContent), Base64FormattingOptions.InsertLineBreaks);
            if (Attachments.Count == 0)
            {
                Header("Content-Type", bodyType + "; charset=utf-8");
                Header("Content-Transfer-Encoding", "base64");
                text.Append("\r\n").Append(body).Append("\r\n");
            }
            else
            {
                string boundary = "----=_Part_" + Guid.NewGuid().ToString("N");
                Header("Content-Type", "multipart/mixed; boundary=\"" + boundary + "\"");
                text.Append("\r\n--").Append(boundary).Append("\r\nContent-Type: ").Append(bodyType).Append("; charset=utf-8\r\nContent-Transfer-Encoding: base64\r\n\r\n").Append(body).Append("\r\n");
                foreach (var a in Attachments)
                {
                    text.Append("--").Append(boundary).Append("\r\n");
                    text.Append("Content-Type: ").Append(a.ContentType).Append("; name=\"").Append(a.Name).Append("\"\r\n");
                    text.Append("Content-Disposition: ").Append(a.IsInline ? "inline" : "attachment").Append("; filename=\"").Append(a.Name).Append("\"\r\n");
                    if (!string.IsNullOrEmpty(a.ContentId))
                    {
                        text.Append("Content-ID: <").Append(a.ContentId.Trim('<', '>')).Append(">\r\n");
                    }
                    text.Append("Content-Transfer-Encoding: base64\r\n\r\n").Append(Convert.ToBase64String(a.Content, Base64FormattingOptions.InsertLineBreaks)).Append("\r\n");
                }
                text.Append("--").Append(boundary).Append("--\r\n");
            }
            return Encoding.UTF8.GetBytes(text.ToString());
        }

        /// <summary>Reads a MIME message: its headers, its first text (or HTML) body and its attachments.</summary>
        public static GraphMessage FromMime(string id, byte[] mime)
        {
            var message = new GraphMessage { Id = id, IsDraft = false };
            var headers = ReadEntity(Encoding.Latin1.GetString(mime), out string body);
            message.Subject = DecodeWords(Header(headers, "subject") ?? "");
            message.From = ParseAddresses(Header(headers, "from"));
            message.To = ParseAddresses(Header(headers, "to"));
            message.Cc = ParseAddresses(Header(headers, "cc"));
            message.Bcc = ParseAddresses(Header(headers, "bcc"));
            message.ReplyTo = ParseAddresses(Header(headers, "reply-to"));
            message.InternetMessageId = Header(headers, "message-id")?.Trim();
            if (DateTime.TryParse(Regex.Replace(Header(headers, "date") ?? "", @"\s*\(.*\)$", ""), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out DateTime date))
            {
                message.SentDateTime = message.ReceivedDateTime = date;
            }
            string priority = Header(headers, "x-priority") ?? Header(headers, "importance");
            if (priority != null)
            {
                message.Importance = priority.StartsWith("1") || priority.StartsWith("2") || priority.Equals("high", StringComparison.OrdinalIgnoreCase) ? "high" : priority.StartsWith("4") || priority.StartsWith("5") || priority.Equals("low", StringComparison.OrdinalIgnoreCase) ? "low" : "normal";
            }
            message.ReadPart(headers, body);
            message.mime = mime;
            return message;
        }

        private void ReadPart(Dictionary<string, string> headers, string body)
        {
            string contentType = Header(headers, "content-type") ?? "text/plain";
            string mediaType = contentType.Split(';')[0].Trim().ToLowerInvariant();
            if (mediaType.StartsWith("multipart/", StringComparison.Ordinal))
            {
                string boundary = Parameter(contentType, "boundary");
                if (boundary == null)
                {
                    return;
                }
                var parts = body.Split("--" + boundary);
                for (int i = 1; i < parts.Length; i++)
                {
                    if (parts[i].StartsWith("--", StringComparison.Ordinal))
                    {
                        break;
                    }
                    var partHeaders = ReadEntity(parts[i].TrimStart('\r', '\n'), out string partBody);
                    ReadPart(partHeaders, partBody);
                }
                return;
            }
            byte[] content = Decode(Header(headers, "content-transfer-encoding"), body);
            string disposition = Header(headers, "content-disposition") ?? "";
            string name = Parameter(disposition, "filename") ?? Parameter(contentType, "name");
            bool isText = mediaType == "text/plain" || mediaType == "text/html";
            if (isText && name == null && !disposition.StartsWith("attachment", StringComparison.OrdinalIgnoreCase) && (BodyContent.Length == 0 || (mediaType == "text/html" && BodyType == "text")))
            {
                var charset = Parameter(contentType, "charset") ?? "us-ascii";
                Encoding encoding;
                try
                {
                    encoding = Encoding.GetEncoding(charset);
                }
                catch (ArgumentException)
                {
                    encoding = Encoding.UTF8;
                }
                BodyContent = encoding.GetString(content);
                BodyType = mediaType == "text/html" ? "html" : "text";
                return;
            }
            Attachments.Add(new GraphAttachment
            {
                Id = "AAMk" + Guid.NewGuid().ToString("N"),
                Name = DecodeWords(name ?? "attachment"),
                ContentType = mediaType,
                ContentId = Header(headers, "content-id")?.Trim().Trim('<', '>'),
                IsInline = disposition.StartsWith("inline", StringComparison.OrdinalIgnoreCase),
                Content = content,
            });
        }

        private static Dictionary<string, string> ReadEntity(string text, out string body)
        {
            var headers = new Dictionary<string, string>();
            int end = text.IndexOf("\r\n\r\n", StringComparison.Ordinal);
            int gap = 4;
            int lf = text.IndexOf("\n\n", StringComparison.Ordinal);
            if (end < 0 || (lf >= 0 && lf < end))
            {
                end = lf;
                gap = 2;
            }
            string head = end < 0 ? text : text.Substring(0, end);
            body = end < 0 ? "" : text.Substring(end + gap);
            string last = null;
            foreach (string line in head.Replace("\r\n", "\n").Split('\n'))
            {
                if (line.Length > 0 && (line[0] == ' ' || line[0] == '\t') && last != null)
                {
                    headers[last] += " " + line.Trim();
                    continue;
                }
                int colon = line.IndexOf(':');
                if (colon > 0)
                {
                    last = line.Substring(0, colon).Trim().ToLowerInvariant();
                    if (!headers.ContainsKey(last))
                    {
                        headers[last] = line.Substring(colon + 1).Trim();
                    }
                }
            }
            return headers;
        }

        private static string Header(Dictionary<string, string> headers, string name)
        {
            return headers.TryGetValue(name, out string value) ? value : null;
        }

        private static string Parameter(string value, string name)
        {
            var match = Regex.Match(value, @";\s*" + name + @"\*?\s*=\s*(""([^""]*)""|([^;\s]+))", RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                return null;
            }
            string result = match.Groups[2].Success ? match.Groups[2].Value : match.Groups[3].Value;
            int quote = result.IndexOf("''", StringComparison.Ordinal);
            return quote >= 0 ? Uri.UnescapeDataString(result.Substring(quote + 2)) : result;
        }

        private static byte[] Decode(string encoding, string body)
        {
            switch ((encoding ?? "").Trim().ToLowerInvariant())
            {
                case "base64":
                    return Convert.FromBase64String(Regex.Replace(body, @"[^A-Za-z0-9+/=]", ""));
                case "quoted-printable":
                    var output = new MemoryStream();
                    string text = Regex.Replace(body, @"=\r?\n", "");
                    for (int i = 0; i < text.Length; i++)
                    {
                        if (text[i] == '=' && i + 2 < text.Length && Uri.IsHexDigit(text[i + 1]) && Uri.IsHexDigit(text[i + 2]))
                        {
                            output.WriteByte(Convert.ToByte(text.Substring(i + 1, 2), 16));
                            i += 2;
                        }
                        else
                        {
                            output.WriteByte((byte)text[i]);
                        }
                    }
                    return output.ToArray();
                default:
                    return Encoding.Latin1.GetBytes(body.EndsWith("\r\n", StringComparison.Ordinal) ? body.Substring(0, body.Length - 2) : body);
            }
        }

        /// <summary>RFC 2047 encoded words (B and Q) in a header.</summary>
        private static string DecodeWords(string value)
        {
            return Regex.Replace(value, @"=\?([^?]+)\?([BbQq])\?([^?]*)\?=\s*", m =>
            {
                byte[] bytes = m.Groups[2].Value.ToUpperInvariant() == "B"
                    ? Convert.FromBase64String(m.Groups[3].Value)
                    : Decode("quoted-printable", m.Groups[3].Value.Replace('_', ' '));
                return Encoding.GetEncoding(m.Groups[1].Value).GetString(bytes);
            });
        }

        private static List<GraphAddress> ParseAddresses(string value)
        {
            var result = new List<GraphAddress>();
            if (string.IsNullOrWhiteSpace(value))
            {
                return result;
            }
            foreach (Match match in Regex.Matches(value, @"\s*(?:""((?:[^""\\]|\\.)*)""|([^,<""]*?))\s*(?:<([^>]*)>)?\s*(?:,|$)"))
            {
                string address = match.Groups[3].Success ? match.Groups[3].Value : match.Groups[2].Value.Trim();
                if (address.Length == 0)
                {
                    continue;
                }
                string name = match.Groups[1].Success ? match.Groups[1].Value : match.Groups[3].Success ? match.Groups[2].Value.Trim() : null;
                result.Add(new GraphAddress(string.IsNullOrEmpty(name) ? null : DecodeWords(name), address));
            }
            return result;
        }
    }
}
