// Part of the EWS stand-in (see EwsServer.cs): a message of the in-memory mailbox, with the header fields read from
// its MIME, and its attachments.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Stubs.Ews
{
    internal sealed class EwsMessage
    {
        public string Id;
        public string ChangeKey = "1";
        public string FolderId;
        public byte[] Mime;
        public string Subject;
        public string From;
        public List<string> Recipients = new List<string>();
        public DateTime Received;
        public bool IsRead;
        public List<EwsAttachment> Attachments = new List<EwsAttachment>();

        public static EwsMessage FromMime(string id, byte[] mime)
        {
            var message = new EwsMessage { Id = id, Mime = mime, Received = DateTime.UtcNow };
            var headers = ReadHeaders(Encoding.UTF8.GetString(mime));
            message.Subject = headers.TryGetValue("subject", out string subject) ? subject : "";
            message.From = headers.TryGetValue("from", out string from) ? Address(from) : null;
            foreach (string field in new[] { "to", "cc", "bcc" })
            {
                if (headers.TryGetValue(field, out string list))
                {
                    message.Recipients.AddRange(list.Split(',').Select(Address).Where(a => a != null));
                }
            }
            if (headers.TryGetValue("date", out string date) && DateTime.TryParse(Regex.Replace(date, @"\s*\(.*\)\s*$", ""), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out DateTime parsed))
            {
                message.Received = parsed;
            }
            return message;
        }

        public EwsMessage Copy(string id, string folderId)
        {
            var copy = (EwsMessage)MemberwiseClone();
            copy.Id = id;
            copy.ChangeKey = "1";
            copy.FolderId = folderId;
            copy.Recipients = new List<string>(Recipients);
            copy.Attachments = Attachments.Select(a => a.Copy()).ToList();
            return copy;
        }

        /// <summary>The text of the MIME message, for a search of its body.</summary>
        public string Text
        {
            get { return Encoding.UTF8.GetString(Mime); }
        }

        /// <summary>The header fields (names in lower case, folded lines joined) up to the first empty line.</summary>
        private static Dictionary<string, string> ReadHeaders(string text)
        {
            var headers = new Dictionary<string, string>();
            string name = null;
            foreach (string line in text.Split('\n').Select(l => l.TrimEnd('\r')))
            {
                if (line.Length == 0)
                {
                    break;
                }
                if ((line[0] == ' ' || line[0] == '\t') && name != null)
                {
                    headers[name] += " " + line.Trim();
                    continue;
                }
                int colon = line.IndexOf(':');
                if (colon > 0)
                {
                    name = line.Substring(0, colon).Trim().ToLowerInvariant();
                    if (!headers.ContainsKey(name))
                    {
                        headers[name] = line.Substring(colon + 1).Trim();
                    }
                }
            }
            return headers;
        }

        private static string Address(string value)
        {
            var match = Regex.Match(value, @"<([^>]+)>");
            string address = match.Success ? match.Groups[1].Value : value.Trim().Trim('"');
            return address.Length == 0 ? null : address;
        }
    }

    internal sealed class EwsAttachment
    {
        public string Id;
        public string Name;
        public string ContentType;
        public byte[] Content;
        public byte[] ItemMime;

        public bool IsItem
        {
            get { return ItemMime != null; }
        }

        public EwsAttachment Copy()
        {
            var copy = (EwsAttachment)MemberwiseClone();
            copy.Id = EwsServer.NewId();
            return copy;
        }
    }
}
