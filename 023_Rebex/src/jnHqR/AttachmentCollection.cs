/*
 * Builds the attachments of the owning message and appends each to the list kept by the base
 * collection. Every Add overload ends in a TnefAttachment constructor, passing the current item
 * count as the attachment number, then in the inherited Add, which appends the result. File and
 * stream overloads go to the data constructor, and message overloads go to the embedded-message
 * constructor. AddPart also derives a long file name from a Content-Type header and sets MIME part
 * properties on the new attachment before adding it.
 */
using System;
using System.IO;
using System.Globalization;

namespace jnHqR
{
    /// <summary>
    /// Implements collection of attachments.
    /// </summary>
    internal class AttachmentCollection : OwnedCollection<TnefAttachment>
    {
        /// <summary>
        /// The message passed here becomes Owner, and every attachment this collection creates is
        /// built against it.
        /// </summary>
        internal AttachmentCollection(AwUlJp msg)
            : base(msg)
        {
        }

        /// <summary>
        /// Adds an attachment containing the specified message.
        /// </summary>
        public TnefAttachment Add(AwUlJp msg)
        {
            return Add(msg, null);
        }

        /// <summary>
        /// Adds an attachment containing the specified message.
        /// </summary>
        public TnefAttachment Add(AwUlJp msg, string baseLongFilename)
        {
            // Items.Count equals the index the new attachment will take, because the base Add
            // appends to the end, so the first attachment gets number 0.
            return Add(new TnefAttachment(this.Owner, msg, this.Items.Count, baseLongFilename));
        }

        /// <summary>
        /// Adds an attachment containing the contents of the specified file.
        /// </summary>
        public TnefAttachment Add(string localPath)
        {
            return Add(localPath, null);
        }

        /// <summary>
        /// Adds an attachment containing the contents of the specified file.
        /// </summary>
        public TnefAttachment Add(string localPath, string baseLongFilename)
        {
            // The attachment constructor copies the stream's remaining bytes into its own array
            // before returning, so the file can be closed in the finally block even when
            // construction throws.
            FileStream fs = File.OpenRead(localPath);
            try
            {
                return Add(new TnefAttachment(this.Owner, fs, Path.GetFileName(localPath), this.Items.Count, baseLongFilename));
            }
            finally
            {
                fs.Close();
            }
        }

        /// <summary>
        /// Adds an attachment containing the contents of the specified stream.
        /// </summary>
        public TnefAttachment Add(Stream stream)
        {
            FileStream fs = stream as FileStream;
            if (fs != null)
            {
                // For a FileStream the file part of its Name becomes the stream name, so long
                // name, extension and display name are filled in. Other streams get no name.
                return Add(stream, Path.GetFileName(fs.Name), null);
            }
            return Add(stream, null, null);
        }

        /// <summary>
        /// Adds an attachment containing the contents of the specified stream.
        /// </summary>
        public TnefAttachment Add(Stream stream, string streamName, string baseLongFilename)
        {
            return Add(new TnefAttachment(this.Owner, stream, streamName, this.Items.Count, baseLongFilename));
        }

        #region Attachment part handling

        /// <summary>
        /// Adds the specified attachment part.
        /// </summary>
        public TnefAttachment AddPart(string localPath, string contentType, string contentId)
        {
            FileStream fs = File.OpenRead(localPath);
            try
            {
                // The file name is passed as the content location, not as the long file name, so
                // the long file name is still derived from the Content-Type header.
                return AddPart(fs, contentType, contentId, Path.GetFileName(localPath), null/*longFilenameOverride*/);
            }
            finally
            {
                fs.Close();
            }
        }

        /// <summary>
        /// Adds the specified attachment part.
        /// </summary>
        public TnefAttachment AddPart(Stream stream, string contentType, string contentId)
        {
            return AddPart(stream, contentType, contentId, null/*contentLocation*/, null/*longFilenameOverride*/);
        }

        /// <summary>
        /// Adds the specified attachment part.
        /// </summary>
        public TnefAttachment AddPart(Stream stream, string contentType, string contentId, string contentLocation, string longFilenameOverride)
        {
            if (contentType == null)
            {
                throw new ArgumentNullException("contentType", "Content-Type cannot be null.");
            }

            // After trimming, a whitespace-only value counts as empty and is rejected.
            contentType = contentType.Trim();
            if (contentType.Length == 0)
            {
                throw new ArgumentException("Content-Type cannot be empty.", "contentType");
            }

            // canonicalize content type
            bHMrqoZ hdr = new bHMrqoZ(contentType.ToLower(CultureInfo.InvariantCulture));
            // The lowered header is parsed, and its content-type value is split on '/', so type[0]
            // is the major type and type[1], when present, is the subtype.
            string[] type = hdr["content-type"].Split('/');

            #region set longFilenameOverride if needed

            // A caller-supplied long file name skips all derivation. Otherwise a name parameter in
            // the header wins, and only then is a name generated.
            if (longFilenameOverride == null)
            {
                if (hdr["name"] != null)
                {
                    longFilenameOverride = hdr["name"];
                }
                else
                {
                    // The major type plus a three-digit item count forms the base name. For
                    // example, "text/plain" as the first item gives "text000.txt", and "image/png"
                    // with two items present gives "image002.png".
                    longFilenameOverride = string.Format("{0}{1:D3}", type[0], this.Items.Count);
                    switch (hdr["content-type"])
                    {
                        case "message/rfc822":
                            longFilenameOverride += ".eml";
                            break;

                        case "application/octet-stream":
                            longFilenameOverride += ".bin";
                            break;

                        case "text/plain":
                            longFilenameOverride += ".txt";
                            break;

                        case "image/jpeg":
                            longFilenameOverride += ".jpg";
                            break;

                        default:
                            // A type with no slash, or one ending in a slash, gets ".dat". For
                            // example, "foo" as item 0 becomes "foo000.dat".
                            if (type.Length == 1 || type[1].Length == 0)
                            {
                                longFilenameOverride += ".dat";
                            }
                            else
                            {
                                longFilenameOverride += "." + type[1];
                            }
                            break;
                    }
                }
            }

            #endregion

            // The derived name goes in as the stream name, so it becomes both the long file name
            // and the display name. A short file name is also set only when it is at most 12
            // characters.
            TnefAttachment att = new TnefAttachment(this.Owner, stream, longFilenameOverride, this.Items.Count, null/*baseLongFilename*/);

            att.Properties.uAZzG(cdlvYS.PidTagAttachmentHidden, true);
            // The trimmed value is stored in its original case, not the lowered form used for
            // parsing.
            att.Properties.uAZzG(cdlvYS.PidTagAttachMimeTag, contentType);
            if (contentId != null) { att.Properties.uAZzG(cdlvYS.PidTagAttachContentId, contentId); }
            if (contentLocation != null) { att.Properties.uAZzG(cdlvYS.PidTagAttachContentLocation, contentLocation); }

            // The charset property is copied only for text types, and its value comes from the
            // lowered header.
            if (type[0] == "text" && hdr["charset"] != null)
            {
                att.Properties.uAZzG(cdlvYS.PidTagTextAttachmentCharset, hdr["charset"]);
            }

            // Only when the owner's bhjgGDZ flag is set does the attachment get a store support
            // mask.
            if (this.Owner.bhjgGDZ)
            {
                att.Properties.uAZzG(cdlvYS.PidTagStoreSupportMask, 0x4000);
            }

            return Add(att);
        }
        #endregion

    }
}
