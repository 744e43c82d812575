/*
 * Builds relative Graph REST paths in one reusable StringBuilder through chained calls. Root or
 * Folder must come first. Either one resets the builder to '/<protocol version>' followed by '/me'
 * or by '/users/<impersonated user>', and only then should Path, Query, Page and Select append
 * segments and query parameters. Because the separator state lives in nextSeparator, the first
 * parameter gets '?' and later ones get '&'. The implicit conversion to string lets an instance be
 * passed where a URL string is expected.
 */
using System.Text;
using Rebex.Net;

namespace olruh {
    internal class GraphRequestUri {
        private const char QueryStart = '?';
        private const char QuerySeparator = '&';
        private const char ListSeparator = ',';

        private readonly GraphClient client;
        /// <summary>
        /// Holds '?' until the first query parameter is written and '&amp;' after that. Reset sets
        /// it back to '?'.
        /// </summary>
        private char nextSeparator;
        private readonly StringBuilder builder = new StringBuilder();

        public GraphRequestUri(GraphClient owner) {
            client = owner;
        }

        public static implicit operator string(GraphRequestUri uri) {
            return uri.ToString();
        }

        public GraphRequestUri Root() {
            Reset();
            AppendUser();
            return this;
        }

        /// <summary>
        /// For a folder id, this gives '/&lt;version&gt;/me/mailFolders/&lt;id&gt;'. A null folder
        /// leaves only the mailbox root.
        /// </summary>
        public GraphRequestUri Folder(GraphFolderId folderId) {
            Root();
            if (folderId != null) {
                AppendSegment("mailFolders");
                AppendSegment(folderId.eaaib);
            }
            return this;
        }

        /// <summary>
        /// Null or empty segments are skipped, so callers can pass fewer than three.
        /// </summary>
        public GraphRequestUri Path(string segment1, string segment2 = null, string segment3 = null) {
            AppendSegment(segment1);
            AppendSegment(segment2);
            AppendSegment(segment3);
            return this;
        }

        public GraphRequestUri Query(string parameter1, string parameter2 = null, string parameter3 = null) {
            AppendQuery(parameter1);
            AppendQuery(parameter2);
            AppendQuery(parameter3);
            return this;
        }

        public GraphRequestUri Page(GraphPageView pageView) {
            if (pageView != null) {
                AppendQuery(pageView.iwrtm());
            }
            return this;
        }

        /// <summary>
        /// The field list always starts with id, so each later field can simply be prefixed with a
        /// comma. For example, Subject|AttachmentInfo yields '$select=id,subject,hasAttachments'. A
        /// value of zero adds nothing.
        /// </summary>
        public GraphRequestUri Select(GraphMessageFields fields) {
            if (fields == 0) {
                return this;
            }

            AppendQuery("$select=id");
            // Id alone needs no further fields.
            if (fields == GraphMessageFields.Id) {
                return this;
            }
            if (fields.HasFlags(GraphMessageFields.Subject)) {
                AppendListItem("subject");
            }
            if (fields.HasFlags(GraphMessageFields.Body)) {
                AppendListItem("body");
                AppendListItem("bodyPreview");
            }
            if (fields.HasFlags(GraphMessageFields.AttachmentInfo)) {
                AppendListItem("hasAttachments");
            }
            if (fields.HasFlags(GraphMessageFields.HeaderInfo)) {
                AppendListItem("internetMessageId");
                AppendListItem("receivedDateTime");
                AppendListItem("from");
                AppendListItem("sender");
                AppendListItem("toRecipients");
                AppendListItem("ccRecipients");
                AppendListItem("bccRecipients");
                AppendListItem("replyTo");
            }
            if (fields.HasFlags(GraphMessageFields.ParentReference)) {
                AppendListItem("parentFolderId");
            }
            if (fields.HasFlags(GraphMessageFields.FlagInfo)) {
                AppendListItem("sentDateTime");
                AppendListItem("importance");
                AppendListItem("flag");
                AppendListItem("categories");
                AppendListItem("isRead");
                AppendListItem("isDraft");
                AppendListItem("lastModifiedDateTime");
            }
            return this;
        }

        private void Reset() {
            nextSeparator = QueryStart;

            builder.Length = 0;
            builder.Append('/');
            builder.Append(client.ProtocolVersion);
        }

        private void AppendUser() {
            var impersonation = client.Settings.Impersonation;
            var user = impersonation?.Value;
            // Without an impersonation value, the path addresses 'me' instead of a named user.
            if (string.IsNullOrEmpty(user)) {
                builder.Append('/');
                builder.Append("me");
            }
            else {
                builder.Append('/');
                builder.Append("users");
                builder.Append('/');
                builder.Append(user);
            }
        }

        private void AppendSegment(string segment) {
            if (string.IsNullOrEmpty(segment)) {
                return;
            }

            builder.Append('/');
            builder.Append(segment);
        }

        private void AppendQuery(string parameter) {
            if (string.IsNullOrEmpty(parameter)) {
                return;
            }

            builder.Append(nextSeparator);
            builder.Append(parameter);
            nextSeparator = QuerySeparator;
        }

        /// <summary>
        /// Writes a comma and no query separator, so it is only valid directly after a parameter
        /// such as '$select=id'.
        /// </summary>
        private void AppendListItem(string item) {
            builder.Append(ListSeparator);
            builder.Append(item);
        }

        public override string ToString() {
            return builder.ToString();
        }
    }

}
