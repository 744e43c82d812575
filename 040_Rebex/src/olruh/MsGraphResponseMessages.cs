/*
 * Maps Graph message JSON into guwkb records. GraphMessagesResponse walks the value array of a
 * list response, and GraphMessageResponse converts each item, or a single message from its JSON
 * text. For an Id-only request only id and changeKey are read. Any other request reads every
 * listed member, whether or not it was selected. Addresses, dates and categories go through
 * GraphModelMapping.
 */
using System.Collections.Generic;
using qnjee.csrte.gwpve;
using Rebex.Net;

namespace olruh {

    internal static class GraphMessagesResponse {
        public static GraphMessageList Parse(string json, GraphMessageFields fields) {
            gskdn root;
            // A parse failure is rethrown as a GraphException that carries the raw response text.
            try {
                root = gskdn.qiaeo(json);
            }
            catch (wyxrc ex) {
                throw GraphException.fbrtp("Invalid Graph API response.", ex, json);
            }

            var list = new GraphMessageList();
            // Each element of value becomes one message, in the order the server sent them.
            foreach (vkvrm item in ((vkvrm)root)["value"]) {
                list.Messages.Add(GraphMessageResponse.FromJson(item, fields));
            }
            return list;
        }
    }

    internal static class GraphMessageResponse {
        public static guwkb Parse(string json, GraphMessageFields fields) {
            return FromJson(vkvrm.vavfx(json), fields);
        }

        public static guwkb FromJson(vkvrm item, GraphMessageFields fields) {
            var message = new guwkb {
                kypxi = (string)item["id"],
                iyudl = (string)item["changeKey"],
            };

            // Matches the '$select=id' query that GraphRequestUri.Select builds for Id alone,
            // where the other members are not requested.
            if (fields == GraphMessageFields.Id) {
                return message;
            }

            message.xrzhf = (System.Nullable<System.DateTime>)item["createdDateTime"];
            message.auhic = (System.Nullable<System.DateTime>)item["lastModifiedDateTime"];
            message.cvukm = (System.Nullable<System.DateTime>)item["receivedDateTime"];
            message.udpud = (System.Nullable<System.DateTime>)item["sentDateTime"];
            message.xgmvb = GraphModelMapping.ToStringArray(item["categories"]);
            message.btoqj = (System.Nullable<bool>)item["hasAttachments"];
            message.qjoux = (string)item["internetMessageId"];
            message.ottkn = (string)item["subject"];
            message.gluuh = (string)item["bodyPreview"];
            message.zvoej = ParseBody(item["body"]);
            message.ldcah = (string)item["importance"];
            message.pkwun = (string)item["parentFolderId"];
            message.jlhqd = (string)item["conversationId"];
            message.tvwny = (System.Nullable<bool>)item["isRead"];
            message.qhpib = (System.Nullable<bool>)item["isDraft"];
            message.ujiac = (string)item["webLink"];
            message.uapqm = GraphModelMapping.ToMailAddress(item["sender"]);
            // The from member may be a single address object as well as an array. The recipient
            // lists must be arrays, or ToAddressCollection throws.
            message.wbtsw = GraphModelMapping.ToAddressCollection(item["from"], false);
            message.gcrtm = GraphModelMapping.ToAddressCollection(item["toRecipients"], true);
            message.efsiy = GraphModelMapping.ToAddressCollection(item["ccRecipients"], true);
            message.tgcnz = GraphModelMapping.ToAddressCollection(item["bccRecipients"], true);
            message.krwvy = GraphModelMapping.ToAddressCollection(item["replyTo"], true);
            message.ldmjm = ParseFlag(item["flag"]);
            return message;
        }

        /// <summary>
        /// Keeps the body content as text together with its contentType, and returns null when the
        /// body member is absent.
        /// </summary>
        private static cndcs ParseBody(vkvrm value) {
            if (value == null) {
                return null;
            }
            var body = new cndcs {
                yihvi = (string)value["contentType"],
                niwed = (string)value["content"]
            };
            return body;
        }

        /// <summary>
        /// The three flag dates go through ToDateTime, which converts them to UTC. flagStatus is
        /// kept as the raw string.
        /// </summary>
        private static zrigo ParseFlag(vkvrm value) {
            if (value == null) {
                return null;
            }
            var flag = new zrigo {
                etcsa = (string)value["flagStatus"],
                ibluq = GraphModelMapping.ToDateTime(value["completedDateTime"]),
                yobwm = GraphModelMapping.ToDateTime(value["dueDateTime"]),
                fxngk = GraphModelMapping.ToDateTime(value["startDateTime"]),
            };
            return flag;
        }
    }

    /// <summary>
    /// The constructor creates Messages empty, so Parse can add items without a null check.
    /// </summary>
    internal class GraphMessageList {
        private List<guwkb> messages;

        public List<guwkb> Messages {
            get { return messages; }
            set { messages = value; }
        }

        public GraphMessageList() {
            Messages = new List<guwkb>();
        }
    }

}
