/*
 * Builds Graph API request paths in one reusable StringBuilder through chained calls. zaxzh resets
 * the builder, writes the protocol version and then /me or /users/{impersonated value}, and sets
 * the query delimiter to '?'. dhhjr and bvwan then append path segments, while snqit, vxvyc and
 * jwqnk append query parameters, the first led by '?' and each later one by '&'. A start call must
 * come first, because until hghuc sets the delimiter bvwan throws; once a parameter is added, no
 * more segments are allowed.
 */
using System;
using System.Text;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Mime;
using Rebex.Mime.Headers;

namespace swhhl
{
    internal class tbxfi
    {
        #region Special Chars
        private const Char dDelim = '?';     // Token Introductiontop of the query part (and path part ?)
        private const Char eDelim = '&';    // Token Separator
        private const Char fsplitdelim = ',';
        #endregion

        #region Internal Field Flags
        /// <summary>
        /// High bits that jwqnk tests to add extra property groups to $select.
        /// </summary>
        private const GraphMessageFields InternetHeaders = (GraphMessageFields)0x10000000;
        private const GraphMessageFields SilentlyIgnoredFields = (GraphMessageFields)0x20000000;
        private const GraphMessageFields ParentFolderId = (GraphMessageFields)0x40000000;
        #endregion

        private readonly GraphClient client;
        /// <summary>
        /// Holds '?' until the first query parameter is appended and '&amp;' after that; it is '\0'
        /// before hghuc runs.
        /// </summary>
        private Char delimiter;
        /// <summary>
        /// Reused for every path; hghuc clears it, so each start call discards the previous path.
        /// </summary>
        private readonly StringBuilder sb = new StringBuilder();

        #region Constructors

        public tbxfi(GraphClient host)
		{
			this.client = host;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Lets a builder be passed wherever a String is expected.
        /// </summary>
        public static implicit operator String(tbxfi uri)
        {
            return uri.ToString();
        }
        
        /// <summary>
        /// /{version}/me
        /// </summary>
        /// <returns>
        /// this instance, for chaining methods
        /// </returns>
        public tbxfi zaxzh()
        {
            this.hghuc();
            this.vlizt();
            return this;
        }

        /// <summary>
        /// /{version}/me/mailfolders/folder
        /// </summary>
        /// <returns>
        /// this instance, for chaining methods
        /// </returns>
        public tbxfi dhhjr(GraphFolderId folderId)
        {
            // With no impersonation and folder id X, this yields
            // /{ProtocolVersion}/me/mailFolders/X; a null folderId leaves only the /me path.
            this.zaxzh();
            if (folderId != null)
            {
                this.kfbhe("mailFolders");
                this.kfbhe(folderId.wtwkn);
            }
            return this;
        }


        public tbxfi bvwan(String resources, String resource = null, String subResource = null)
        {
            // Relies on delimiter still being '?', which holds only after a start call and before
            // any query parameter.
            if (this.delimiter != dDelim) //if something alreaydy was appended as query param throw
                throw new InvalidOperationException("Cannot append resources after parameters.");
            this.kfbhe(resources);
            this.kfbhe(resource);
            this.kfbhe(subResource);
            return this;
        }

        /// <summary>
        /// Null or empty parts are skipped, so optional parameters can be passed directly.
        /// </summary>
        public tbxfi snqit(String query, String query1 = null, String query2 = null)
        {
            this.kjmzx(query);
            this.kjmzx(query1);
            this.kjmzx(query2);
            return this;
        }

        public tbxfi vxvyc(GraphPageView pageView)
        {
            // Appends the text that kureo returns; empty text adds nothing.
            if (pageView != null)
                this.kjmzx(pageView.kureo());
            return this;
        }

        public tbxfi jwqnk(GraphMessageFields fields)
        {
            // With no fields, no $select parameter is added at all.
            if (fields == 0) return this;
            // explicit $select clause, always include Id!
            this.kjmzx("$select=id");

            // if not just the Id was needed
            if (fields != GraphMessageFields.Id)
            {
                // Each property follows id after a comma, so Subject|Body gives
                // $select=id,subject,body,bodyPreview.
                if (nlnej.vbbks(fields, GraphMessageFields.Subject))
                    this.vrjcn("subject");

                if (nlnej.vbbks(fields, GraphMessageFields.Body))
                {
                    this.vrjcn("body");
                    this.vrjcn("bodyPreview");
                }

                if (nlnej.vbbks(fields, GraphMessageFields.AttachmentInfo))
                    this.vrjcn("hasAttachments");

                if (nlnej.vbbks(fields, InternetHeaders))
                {
                    this.vrjcn("internetMessageId");
                    this.vrjcn("receivedDateTime");
                    this.vrjcn("from");
                    this.vrjcn("sender");
                    this.vrjcn("toRecipients");
                    this.vrjcn("ccRecipients");
                    this.vrjcn("bccRecipients");
                    this.vrjcn("replyTo");
                }

                if (nlnej.vbbks(fields, ParentFolderId))
                    this.vrjcn("parentFolderId");

                if (nlnej.vbbks(fields, SilentlyIgnoredFields))
                {
                    this.vrjcn("sentDateTime");
                    this.vrjcn("importance");
                    this.vrjcn("flag");
                    this.vrjcn("categories");
                    this.vrjcn("isRead");
                    this.vrjcn("isDraft");
                    this.vrjcn("lastModifiedDateTime");
                    // hasAttachments is added here only when the AttachmentInfo check has not
                    // already added it, so it never appears twice.
                    if (!nlnej.vbbks(fields, GraphMessageFields.AttachmentInfo))
                        this.vrjcn("hasAttachments");
                }

                // Attachment details go in a separate $expand parameter, which follows $select
                // after '&'.
                if (nlnej.vbbks(fields, GraphMessageFields.AttachmentInfo))
                    this.kjmzx("$expand=attachments($select=id,name,contentType,size,isInline,lastModifiedDateTime)");
            }
            return this;
        }

        #endregion

        #region Private Methods

        private void hghuc()
        {
            this.delimiter = dDelim;
            this.sb.Length = 0;

            this.sb.Append('/');
            this.sb.Append(this.client.ProtocolVersion);
        }

        private void vlizt()
        {
            // A non-empty impersonation Value switches the path from /me to /users/{value}.
            var impersonation = this.client.Settings.Impersonation;
            var impersonationValue = impersonation == null ? null : impersonation.Value;

            if (String.IsNullOrEmpty(impersonationValue))
            {
                this.sb.Append('/');
                this.sb.Append("me");
            }
            else
            {
                this.sb.Append('/');
                this.sb.Append("users");   // user
                this.sb.Append('/');
                this.sb.Append(impersonationValue);
            }
        }

        /// <summary>
        /// appedns resources /sss/fff
        /// </summary>
        private void kfbhe(String resource)
        {
            // Empty segments are skipped, so resource and subResource may be null.
            if (String.IsNullOrEmpty(resource))
                return;
            this.sb.Append('/');
            this.sb.Append(resource);
        }

        /// <summary>
        /// appends query parameter ?t=e or &e=s
        /// </summary>
        private void kjmzx(String query)
        {
            if (String.IsNullOrEmpty(query))
                return;
            this.sb.Append(this.delimiter);
            this.sb.Append(query);
            // After the first parameter, each later one is joined with '&'.
            this.delimiter = eDelim;
        }

        /// <summary>
        /// append ",resource"
        /// </summary>
        private void vrjcn(String param)
        {
            // Always preceded by a comma, so it must follow a $select parameter that already has
            // its first item.
            this.sb.Append(fsplitdelim);
            this.sb.Append(param);
        }

        #endregion Private Methods

        #region Public Methods

        public override String ToString()
        {
            return this.sb.ToString();
        }

        #endregion
    }
}
