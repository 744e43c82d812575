/*
 * Turns a GraphMessageData object into the compact JSON body for a Graph message and holds the
 * string, flag and enum constants used around it. GraphMessageWriter.Write builds one JsonObject
 * field by field. Each GraphJson helper converts one source value to a JsonValue, or returns null
 * when there is nothing to send. SetValue and SetString then skip those nulls, so absent fields
 * are left out of the output instead of being written as JSON null.
 */
namespace Rebex.Graph.Internal {
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;

    using Rebex;
    using Rebex.Mail;
    using Rebex.Net;

    internal static class GraphJson {
        /// <summary>
        /// Holds the address-to-recipient delegate, created on the first ToRecipients call and
        /// reused afterwards.
        /// </summary>
        private static Func<Rebex.Mime.Headers.MailAddress, JsonValue> s_addressToRecipient;
        /// <summary>
        /// Returns target so calls can be chained. A null value leaves any entry already stored
        /// under name untouched rather than removing it.
        /// </summary>
        public static JsonValue SetString(this JsonValue target, string name, string value) {
            if (value == null) {
                return target;
            }

            target[name] = (JsonValue)value;
            return target;
        }

        /// <summary>
        /// The object cast forces a reference null check. Both a C# null and a JSON null primitive
        /// are skipped, so helpers can return either to mean omit this key.
        /// </summary>
        public static JsonValue SetValue(this JsonValue target, string name, JsonValue value) {
            if ((object)value == null) {
                return target;
            }
            // A null primitive is treated as a missing value
            if (value.ValueType == JsonValueType.Primitive && ((JsonPrimitive)value).PrimitiveType == JsonPrimitiveType.Null) {
                return target;
            }

            target[name] = value;
            return target;
        }

        /// <summary>
        /// With dateOnly, only the calendar date of the value as given is kept, with no UTC
        /// conversion. Otherwise ToUniversalTime converts the value, treating an Unspecified kind
        /// as local. For example, local 14:30:45.9 on a UTC+2 machine is written as "...T12:30:45",
        /// because the format drops fractions of a second. A null timeZone omits that key.
        /// </summary>
        private static JsonValue ToDateTimeTimeZone(DateTime? value, string timeZone = "UTC", bool dateOnly = false) {
            if (!value.HasValue) {
                return null;
            }

            var date = value.Value;
            if (dateOnly) {
                date = new DateTime(date.Year, date.Month, date.Day);
            } else {
                date = date.ToUniversalTime();
            }

            var result = new JsonObject();
            result.SetString("dateTime", date.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture));
            if (timeZone != null) {
                result.SetString("timeZone", timeZone);
            }
            return result;
        }

        /// <summary>
        /// Produces {"emailAddress":{"address":...,"name":...}}. A null display name or address
        /// omits that inner key, but the wrapper is still returned.
        /// </summary>
        public static JsonValue ToRecipient(Rebex.Mime.Headers.MailAddress address) {
            if ((object)address == null) {
                return null;
            }

            var emailAddress = new JsonObject();
            emailAddress.SetString("address", address.Address);
            emailAddress.SetString("name", address.DisplayName);

            var result = new JsonObject();
            result.SetValue("emailAddress", emailAddress);
            return result;
        }

        /// <summary>
        /// A null or empty collection returns null, so the caller's key is omitted rather than sent
        /// as an empty array. Otherwise each address is mapped through ToRecipient in collection
        /// order.
        /// </summary>
        public static JsonValue ToRecipients(Rebex.Mime.Headers.MailAddressCollection addresses) {
            if ((object)addresses == null || addresses.Count == 0) {
                return null;
            }

            var recipients = new JsonArray();
            recipients.AddRange(addresses.Select(s_addressToRecipient ?? (s_addressToRecipient = address => ToRecipient(address))));

            return recipients;
        }

        /// <summary>
        /// Only the first address is used, because the target field holds a single recipient. Any
        /// later addresses are ignored.
        /// </summary>
        public static JsonValue ToFirstRecipient(Rebex.Mime.Headers.MailAddressCollection addresses) {
            if ((object)addresses == null || addresses.Count == 0) {
                return null;
            }

            return ToRecipient(addresses[0]);
        }

        /// <summary>
        /// The wire name comes from GraphEnumNames.ToName, and a missing importance omits the key.
        /// </summary>
        internal static JsonValue ToImportance(GraphImportance? importance) {
            if (!importance.HasValue) {
                return null;
            }

            return new JsonPrimitive(GraphEnumNames.ToName(importance.Value));
        }

        /// <summary>
        /// The start and due times are converted to UTC. The completed date is date-only. Each
        /// missing date omits its key, and a null FlagStatusText omits flagStatus.
        /// </summary>
        internal static JsonValue ToFlag(GraphFlag flag) {
            if (flag == null) {
                return null;
            }

            var result = new JsonObject();
            result.SetString("flagStatus", flag.FlagStatusText);
            result.SetValue("startDateTime", ToDateTimeTimeZone(flag.StartDateTime));
            result.SetValue("dueDateTime", ToDateTimeTimeZone(flag.DueDateTime));
            // Passing true discards the time of day, so a completion at 23:59 keeps only that
            // day's date.
            result.SetValue("completedDateTime", ToDateTimeTimeZone(flag.CompletedDate, "UTC", true));
            return result;
        }

        /// <summary>
        /// An empty Id is treated the same as a missing one, so internetMessageId is never sent as
        /// an empty string.
        /// </summary>
        internal static JsonValue ToMessageId(Rebex.Mime.Headers.MessageId messageId) {
            if ((object)messageId == null || string.IsNullOrEmpty(messageId.Id)) {
                return null;
            }

            return new JsonPrimitive(messageId.Id);
        }

        /// <summary>
        /// contentType and content are set independently, so either one may be missing from the
        /// object.
        /// </summary>
        internal static JsonValue ToBody(MessageBodyData body) {
            if (body == null) {
                return null;
            }

            var result = new JsonObject();
            result.SetString("contentType", body.ContentType);
            result.SetString("content", body.Content);
            return result;
        }
    }
}

namespace Rebex.Graph.Internal {
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Rebex;
    using Rebex.Net;

    /// <summary>
    /// Writes a single JSON object for message to writer. Message must not be null, since its
    /// properties are read directly.
    /// </summary>
    internal static class GraphMessageWriter {
        /// <summary>
        /// Holds the category-to-JSON delegate, created the first time Write sees a non-empty
        /// category list.
        /// </summary>
        private static Func<string, JsonValue> s_categoryToJson;
        public static void Write(GraphMessageData message, System.IO.TextWriter writer) {
            var json = new JsonObject();
            // A null Categories omits the key. A non-null but empty list still writes
            // "categories":[], because the array object is set even when nothing is added to it.
            if (message.Categories != null) {
                var categories = new JsonArray();

                if (message.Categories.Count > 0) {
                    categories.AddRange(message.Categories.Select(s_categoryToJson ?? (s_categoryToJson = category => new JsonPrimitive(category))));
                }

                json.SetValue("categories", categories);
            }
            json.SetValue("internetMessageId", GraphJson.ToMessageId(message.MessageId));
            json.SetString("subject", message.Subject);
            json.SetValue("importance", GraphJson.ToImportance(message.Importance));
            json.SetValue("isRead", (JsonValue)message.IsRead);
            // From is a collection, but only its first address is sent as the single "from"
            // recipient.
            json.SetValue("from", GraphJson.ToFirstRecipient(message.From));
            json.SetValue("sender", GraphJson.ToRecipient(message.SenderAddress));
            json.SetValue("toRecipients", GraphJson.ToRecipients(message.To));
            json.SetValue("ccRecipients", GraphJson.ToRecipients(message.CC));
            json.SetValue("bccRecipients", GraphJson.ToRecipients(message.Bcc));
            json.SetValue("replyTo", GraphJson.ToRecipients(message.ReplyTo));
            json.SetValue("flag", GraphJson.ToFlag(message.Flag));
            json.SetValue("body", GraphJson.ToBody(message.BodyData));

            // Serializes with compact formatting straight into the caller's writer.
            JsonSerializer.Serialize(json, JsonFormatting.Compact, writer);
        }
    }
}

namespace Rebex.Graph.Internal {
    using Rebex;
    using Rebex.Net;
    internal static class GraphMessages {
        /// <summary>
        /// These marker strings are wrapped in angle brackets.
        /// </summary>
        public const string Unspecified = "<unspecified>";
        public const string Unknown = "<unknown>";
        public const string ObjectDisposed = "Graph object was disposed.";
        public const string NoSearchParameter = "At least one search parameter must be specified.";
        public const string LowerBoundGreater = "Lower bound is greater that upper bound.";
        public const string LoginFailedImpersonation = "Login failed. If using OAuth in unattended (app-only) mode, please ensure the Graph Impersonation is configured.";
        public const string LoginFailedPermission = "Login failed. The User.Read or Mail.Read permission is required. To skip the OAuth token check, disable the ValidateOAuthToken option.";
        /// <summary>
        /// Takes two format arguments: an operation name and a failure text.
        /// </summary>
        public const string OperationFailed = "{0} failed: {1}";
        // Tracing
        public const string ExecutingMethod = "Executing {0} method.";
        /// <summary>
        /// The {0} placeholder receives the method or operation name.
        /// </summary>
        public const string MethodSucceeded = "{0} succeeded.";
        /// <summary>
        /// The {0} placeholder receives the authentication method's name.
        /// </summary>
        public const string NotTokenBased = "Authentication method '{0}' is not token-based.";
    }
}

namespace Rebex.Graph.Internal {
    using Rebex;
    internal enum GraphOptionFlags {
        /// <summary>
        /// Bit 16, that is 65536.
        /// </summary>
        CompatibilityMode = 1 << 16,
    }
}

namespace Rebex.Graph.Internal {
    internal static class GraphConstants {
        /// <summary>
        /// These are URL path segments and keys used to address users, folders, messages and their
        /// actions.
        /// </summary>
        public const string Me = "me";
        public const string Id = "id";
        public const string Users = "users";
        public const string Send = "send";
        public const string SendMail = "sendMail";
        public const string MailFolders = "mailFolders";
        public const string ChildFolders = "childFolders";
        public const string Messages = "messages";
        public const string Attachments = "attachments";
        public const string Move = "move";
        public const string PermanentDelete = "permanentDelete";
        // Http request
        public const string Get = "GET";
        public const string Post = "POST";
        public const string Patch = "PATCH";
        public const string Delete = "DELETE";
        // Http header
        public const string Bearer = "Bearer";
        public const string ApplicationJson = "application/json";
        public const string TextPlain = "text/plain";
        /// <summary>
        /// This is a request header name; its value is expected to be one of the BodyContentTypes
        /// strings.
        /// </summary>
        public const string OutlookBodyContentType = "outlook.body-content-type";
        public const string RequestId = "request-id";
        public const string ClientRequestId = "client-request-id";
        public const string DiagnosticHeader = "x-ms-ags-diagnostic";
    }
}

namespace Rebex.Graph.Internal {
    using Rebex;
    using Rebex.Net;

    internal static class GraphMessageFieldsInternal {
        /// <summary>
        /// These are internal bits cast into GraphMessageFields at bits 28, 29 and 30 (0x10000000,
        /// 0x20000000, 0x40000000).
        /// </summary>
        public const GraphMessageFields FlushAttachments = (GraphMessageFields)0x10000000;
        public const GraphMessageFields FlushAttachmentContent = (GraphMessageFields)0x20000000;
        public const GraphMessageFields Compatibility = (GraphMessageFields)0x40000000;
    }
}

namespace Rebex.Graph.Internal {
    using System;

    internal enum GraphOperation {
        /// <summary>
        /// None is the default value, 0.
        /// </summary>
        None,
        Connect,
        Login,
        GetFolderInfo,
        GetFolderList,
        CreateFolder,
        DeleteFolder,
        GetMessageList,
        GetMessage,
        StoreMessage,
        SendMessage
    }
}

namespace Rebex.Graph.Internal {
    internal static class BodyContentTypes {
        /// <summary>
        /// These are the two body content type names written to the contentType field and the body
        /// content type header.
        /// </summary>
        public const string Text = "text";
        public const string Html = "html";
    }
}
