/*
 * Holds one message's data as a mutable record: identifiers, subject, timestamps, state flags,
 * body, addresses and follow-up flag. Every property simply reads or writes its backing field, so
 * the class performs no validation, copying or defaulting, and other code fills and reads it. Body
 * and Flag point to GraphItemBody and GraphFollowUpFlag instances, while addresses use the Rebex
 * MailAddress and MailAddressCollection types.
 */
using System;
using Rebex;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;
using Rebex.Net;

namespace GraphInternal {
    internal class GraphMessageData {
        private string id;
        private string subject;
        /// <summary>
        /// Four nullable timestamps let an unset value stay null rather than defaulting to
        /// DateTime.MinValue.
        /// </summary>
        private System.Nullable<System.DateTime> receivedDateTime;
        private System.Nullable<System.DateTime> sentDateTime;
        private System.Nullable<System.DateTime> createdDateTime;
        private System.Nullable<System.DateTime> lastModifiedDateTime;
        /// <summary>
        /// Categories starts as null, not as an empty array, and iterating a null array throws
        /// NullReferenceException.
        /// </summary>
        private string[] categories;
        /// <summary>
        /// Nullable flags distinguish three states, true, false and unknown (null); HasValue is
        /// false until a setter assigns one.
        /// </summary>
        private System.Nullable<bool> hasAttachments;
        private string internetMessageId;
        private string conversationId;
        private string parentFolderId;
        /// <summary>
        /// Importance is kept as a raw string, so any spelling or case the setter receives is
        /// stored unchanged.
        /// </summary>
        private string importance;
        private string bodyPreview;
        /// <summary>
        /// The changeKey is stored alongside id as a separate opaque string; this class never
        /// compares or updates it.
        /// </summary>
        private string changeKey;
        private System.Nullable<bool> isRead;
        private System.Nullable<bool> isDraft;
        private string webLink;
        private GraphItemBody body;
        /// <summary>
        /// Sender is a single address while From and the recipient fields are collections, so
        /// several From entries can coexist with one sender value.
        /// </summary>
        private Rebex.Mime.Headers.MailAddress sender;
        private Rebex.Mime.Headers.MailAddressCollection from;
        private Rebex.Mime.Headers.MailAddressCollection toRecipients;
        private Rebex.Mime.Headers.MailAddressCollection ccRecipients;
        private Rebex.Mime.Headers.MailAddressCollection bccRecipients;
        private Rebex.Mime.Headers.MailAddressCollection replyTo;
        /// <summary>
        /// All reference-typed fields, including the address collections, body and flag, start
        /// null; nothing here allocates them.
        /// </summary>
        private GraphFollowUpFlag flag;

        public string Id {
            get {
                return this.id;
            }
            set {
                this.id = value;
            }
        }

        public string Subject {
            get {
                return this.subject;
            }
            set {
                this.subject = value;
            }
        }

        public System.Nullable<System.DateTime> ReceivedDateTime {
            get {
                return this.receivedDateTime;
            }
            set {
                this.receivedDateTime = value;
            }
        }

        public System.Nullable<System.DateTime> SentDateTime {
            get {
                return this.sentDateTime;
            }
            set {
                this.sentDateTime = value;
            }
        }

        public System.Nullable<System.DateTime> CreatedDateTime {
            get {
                return this.createdDateTime;
            }
            set {
                this.createdDateTime = value;
            }
        }

        public System.Nullable<System.DateTime> LastModifiedDateTime {
            get {
                return this.lastModifiedDateTime;
            }
            set {
                this.lastModifiedDateTime = value;
            }
        }

        /// <summary>
        /// The getter returns the stored array itself, so changing an element through it changes
        /// this object's categories as well.
        /// </summary>
        public string[] Categories {
            get {
                return this.categories;
            }
            set {
                this.categories = value;
            }
        }

        public System.Nullable<bool> HasAttachments {
            get {
                return this.hasAttachments;
            }
            set {
                this.hasAttachments = value;
            }
        }

        public string InternetMessageId {
            get {
                return this.internetMessageId;
            }
            set {
                this.internetMessageId = value;
            }
        }

        public string ConversationId {
            get {
                return this.conversationId;
            }
            set {
                this.conversationId = value;
            }
        }

        public string ParentFolderId {
            get {
                return this.parentFolderId;
            }
            set {
                this.parentFolderId = value;
            }
        }

        public string Importance {
            get {
                return this.importance;
            }
            set {
                this.importance = value;
            }
        }

        public string BodyPreview {
            get {
                return this.bodyPreview;
            }
            set {
                this.bodyPreview = value;
            }
        }

        public string ChangeKey {
            get {
                return this.changeKey;
            }
            set {
                this.changeKey = value;
            }
        }

        public System.Nullable<bool> IsRead {
            get {
                return this.isRead;
            }
            set {
                this.isRead = value;
            }
        }

        public System.Nullable<bool> IsDraft {
            get {
                return this.isDraft;
            }
            set {
                this.isDraft = value;
            }
        }

        public string WebLink {
            get {
                return this.webLink;
            }
            set {
                this.webLink = value;
            }
        }

        /// <summary>
        /// Setting Body stores the reference, so later edits to that GraphItemBody instance show
        /// through this property.
        /// </summary>
        public GraphItemBody Body {
            get {
                return this.body;
            }
            set {
                this.body = value;
            }
        }

        public Rebex.Mime.Headers.MailAddress Sender {
            get {
                return this.sender;
            }
            set {
                this.sender = value;
            }
        }

        public Rebex.Mime.Headers.MailAddressCollection From {
            get {
                return this.from;
            }
            set {
                this.from = value;
            }
        }

        /// <summary>
        /// Like the other collection properties, the getter hands out the stored
        /// MailAddressCollection instance, so adding an address to it alters this message.
        /// </summary>
        public Rebex.Mime.Headers.MailAddressCollection ToRecipients {
            get {
                return this.toRecipients;
            }
            set {
                this.toRecipients = value;
            }
        }

        public Rebex.Mime.Headers.MailAddressCollection CcRecipients {
            get {
                return this.ccRecipients;
            }
            set {
                this.ccRecipients = value;
            }
        }

        public Rebex.Mime.Headers.MailAddressCollection BccRecipients {
            get {
                return this.bccRecipients;
            }
            set {
                this.bccRecipients = value;
            }
        }

        public Rebex.Mime.Headers.MailAddressCollection ReplyTo {
            get {
                return this.replyTo;
            }
            set {
                this.replyTo = value;
            }
        }
        /// <summary>
        /// Flag may stay null when no follow-up data was set, and a non-null GraphFollowUpFlag can
        /// still have null dates.
        /// </summary>
        public GraphFollowUpFlag Flag {
            get {
                return this.flag;
            }
            set {
                this.flag = value;
            }
        }
    }
}
