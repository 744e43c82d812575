/*
 * Builds relative Graph API request URIs in one reused StringBuilder through chained calls. jpbtd
 * or hytdo starts a fresh URI with the protocol version and a /me or /users/{id} root. igxhl then
 * adds path segments, and gehfe, ocpto and avtja add query parameters. nnjtb holds the next query
 * separator and enforces that path segments come before parameters. The result is read through
 * ToString or the implicit string conversion.
 */
namespace alvodor
{
    /// <summary>
    /// HTTP helpers (Uri generators for Graph API).
    /// </summary>
    internal class epxcb
    {
        // == private constants ===========================================================================================

        private const char skeck = '?';
        private const char dsplh = '&';
        private const char wceyv = ',';

        // == private members =============================================================================================

        private readonly Rebex.Net.GraphClient obsng;
        /// <summary>
        /// Set to '?' by qtllf and to '&amp;' by higeu; before the first jpbtd it holds '\0', so
        /// igxhl throws until a URI has been started.
        /// </summary>
        private char nnjtb;

        /// <summary>
        /// Holds the URI under construction; qtllf clears it, so one instance can build several
        /// URIs one after another.
        /// </summary>
        private readonly System.Text.StringBuilder lhoba = new System.Text.StringBuilder();

        // == public API ==================================================================================================

        public epxcb(Rebex.Net.GraphClient client)
        {
            this.obsng = client;
        }

        public static implicit operator string(epxcb uri)
        {
            return uri.ToString();
        }

        // == URI segments ================================================================================================

        /// <summary>
        /// Appends the domain part of the URI (protocol version and impersonation).
        /// </summary>
        public epxcb jpbtd()
        {
            // append base
            qtllf();

            // append impersonation
            mycas();

            return this;
        }

        /// <summary>
        /// Appends the mailbox part of the URI.
        /// </summary>
        public epxcb hytdo(Rebex.Net.GraphFolderId folderId)
        {
            // append base
            jpbtd();

            // append folder
            if (folderId != null)
            {
                // Yields for example /{version}/me/mailFolders/{id}; a null folder id leaves the
                // mailbox root.
                tvccc("mailFolders");
                tvccc(folderId.isucp);
            }

            return this;
        }

        // Appends the resource part of the URI
        public epxcb igxhl(string resource1, string resource2 = null, string resource3 = null)
        {
            // Once a parameter has switched the separator to '&', a new segment would land inside
            // the query, so it is refused.
            if (this.nnjtb != '?')
                throw new System.InvalidOperationException("Cannot append resources after parameters.");

            // Null or empty segments are skipped, so igxhl("messages", null, "x") appends
            // /messages/x.
            if (!string.IsNullOrEmpty(resource1))
                tvccc(resource1);

            if (!string.IsNullOrEmpty(resource2))
                tvccc(resource2);

            if (!string.IsNullOrEmpty(resource3))
                tvccc(resource3);

            return this;
        }

        // Appends the extra parameters of the URI such as $select, $filter, etc.
        public epxcb gehfe(string parameter1, string parameter2 = null, string parameter3 = null)
        {
            // append parameters
            higeu(parameter1);
            higeu(parameter2);
            higeu(parameter3);

            return this;
        }

        public epxcb ocpto(Rebex.Net.GraphPageView pageView)
        {
            if (pageView != null)
            {
                // The text from tzxfr is appended as one parameter; a null page view adds nothing.
                higeu(pageView.tzxfr());
            }

            return this;
        }

        public epxcb avtja(Rebex.Net.GraphMessageFields fields)
        {
            // A zero flag set adds no $select at all.
            if (fields == 0)
            {
                return this;
            }

            // id is always selected; further names are appended to this same parameter by iadzw as
            // comma-separated items, so no other parameter may be added until the list is
            // complete.
            higeu("$select=id");

            // Example: Subject|Flags appends
            // ,subject,sentDateTime,importance,flag,categories,isRead,isDraft,lastModifiedDateTime,hasAttachments
            // after $select=id.
            if (fields != Rebex.Net.GraphMessageFields.Id)
            {
                if (fields.jhyrj(Rebex.Net.GraphMessageFields.Subject))
                    iadzw("subject");

                if (fields.jhyrj(Rebex.Net.GraphMessageFields.Body))
                {
                    iadzw("body");
                    iadzw("bodyPreview");
                }

                if (fields.jhyrj(Rebex.Net.GraphMessageFields.AttachmentInfo))
                    iadzw("hasAttachments");

                if (fields.jhyrj(Rebex.Net.GraphMessageFields.InternetMessageId))
                {
                    iadzw("internetMessageId");
                    iadzw("receivedDateTime");
                    iadzw("from");
                    iadzw("sender");
                    iadzw("toRecipients");
                    iadzw("ccRecipients");
                    iadzw("bccRecipients");
                    iadzw("replyTo");
                }

                if (fields.jhyrj(Rebex.Net.GraphMessageFields.ParentFolderId))
                {
                    iadzw("parentFolderId");
                }

                if (fields.jhyrj(Rebex.Net.GraphMessageFields.Flags))
                {
                    iadzw("sentDateTime");
                    iadzw("importance");
                    iadzw("flag");
                    iadzw("categories");
                    iadzw("isRead");
                    iadzw("isDraft");
                    iadzw("lastModifiedDateTime");

                    // hasAttachments is added here only when AttachmentInfo has not already added
                    // it, which avoids a duplicate name.
                    if (!fields.jhyrj(Rebex.Net.GraphMessageFields.AttachmentInfo))
                    {
                        iadzw("hasAttachments");
                    }
                }

                if (fields.jhyrj(Rebex.Net.GraphMessageFields.AttachmentInfo))
                {
                    // $expand is appended last so that it does not split the comma list of
                    // $select.
                    higeu("$expand=attachments($select=id,name,contentType,size,isInline,lastModifiedDateTime)");
                }
            }

            return this;
        }

        // == private helpers =============================================================================================

        private void qtllf()
        {
            // Resetting the separator and clearing the buffer makes each jpbtd start an
            // independent URI.
            nnjtb = '?';
            lhoba.Length = 0;
            lhoba.Append('/');
            lhoba.Append(obsng.ProtocolVersion);
        }

        private void mycas()
        {
            // A null Impersonation setting or an empty value selects the /me root; otherwise the
            // path becomes /users/{value}, with the value appended as given.
            string impersonation = obsng.Settings.Impersonation?.Value;
            if (string.IsNullOrEmpty(impersonation))
            {
                lhoba.Append('/');
                lhoba.Append("me");
                return;
            }

            lhoba.Append('/');
            lhoba.Append("users");
            lhoba.Append('/');
            lhoba.Append(impersonation);
            return;
        }

        private void tvccc(string resource)
        {
            if (string.IsNullOrEmpty(resource))
                return;

            lhoba.Append('/');
            lhoba.Append(resource);
            return;
        }

        private void higeu(string parameter)
        {
            if (string.IsNullOrEmpty(parameter))
                return;

            // The first parameter is preceded by '?', and every later one by '&'.
            lhoba.Append(nnjtb);
            lhoba.Append(parameter);
            nnjtb = '&';
        }

        private void iadzw(string parameter)
        {
            // Appends directly, without the separator logic, so it is valid only right after the
            // $select parameter.
            lhoba.Append(',');
            lhoba.Append(parameter);
        }

        public override string ToString()
        {
            return lhoba.ToString();
        }
    }
}
