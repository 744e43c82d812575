/*
 * Writes an EVW as a fixed sequence, optionally inside a wrapper. The sequence is: Action, then
 * optional ConversationId and ContextFolderId, then two gated values, DestinationFolderId, a
 * Categories list, four gated values, RetentionPolicyTagId, an optional Flag from ICE, and finally
 * SuppressReadReceipts. Child objects are skipped when null, and several plain values are written
 * only when a paired boolean is true. The order of the calls below sets the element order in the
 * output.
 */
namespace Rebex.Exchange {
    using System.Xml.Serialization;
    using System;
    using System.Xml;
    internal class XUE : UTE<EVW> {
        private LWE conversationIdSerializer;
        private UHE folderIdSerializer;
        private ICE flagSerializer;
        public XUE(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
        }
        public static XUE YB(string elementName, string namespaceUri) {
            XUE serializer = HO.Q<XUE>((namespaceUri + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new XUE(elementName, namespaceUri);
                HO.M(serializer);
            }
            return serializer;
        }
        public override void JB(XmlWriter writer, EVW value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            // Action is written first and has no gate.
            ValueWriter.J(writer, value.D, "Action", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            if ((value.J != null)) {
                // ConversationId is written by LWE, the serializer EZE uses for ItemId, fetched
                // here under a different element name.
                conversationIdSerializer = LWE.YB("ConversationId", "http://schemas.microsoft.com/exchange/services/2006/types");
                conversationIdSerializer.JB(writer, value.J);
            }
            if ((value.L != null)) {
                // folderIdSerializer is used twice: it holds the ContextFolderId instance here and
                // is later reassigned for DestinationFolderId. The element name is part of the YB
                // key, so the two names are separate lookups.
                folderIdSerializer = UHE.YB("ContextFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                folderIdSerializer.JB(writer, value.L);
            }
            // value.Q gates value.C and value.B gates value.M. A false gate omits the element
            // whatever the value holds.
            if (value.Q) {
                ValueWriter.J(writer, value.C, "ConversationLastSyncTime", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            }
            if (value.B) {
                ValueWriter.J(writer, value.M, "ProcessRightAway", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            }
            if ((value.N != null)) {
                folderIdSerializer = UHE.YB("DestinationFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                folderIdSerializer.JB(writer, value.N);
            }
            if ((value.I != null)) {
                // Categories gets the fixed prefix "t" and is written whenever value.I is
                // non-null. Each string becomes a String child, in collection order, and an empty
                // list yields an empty Categories element.
                writer.WriteStartElement("t", "Categories", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string category in value.I) {
                    ValueWriter.J(writer, category, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
                }
                writer.WriteEndElement();
            }
            // value.O gates value.U, value.VV gates value.KV, value.TV gates value.EV and value.DV
            // gates value.WV. Each pair is written in this order.
            if (value.O) {
                ValueWriter.J(writer, value.U, "EnableAlwaysDelete", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            }
            if (value.VV) {
                ValueWriter.J(writer, value.KV, "IsRead", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            }
            if (value.TV) {
                ValueWriter.J(writer, value.EV, "DeleteType", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            }
            if (value.DV) {
                ValueWriter.J(writer, value.WV, "RetentionPolicyType", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            }
            // RetentionPolicyTagId has no gate and is always passed on.
            ValueWriter.J(writer, value.JV, "RetentionPolicyTagId", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            if ((value.YV != null)) {
                // Flag is written by ICE only when value.YV is non-null.
                flagSerializer = ICE.YB("Flag", "http://schemas.microsoft.com/exchange/services/2006/types");
                flagSerializer.JB(writer, value.YV);
            }
            // value.GV gates the final element, SuppressReadReceipts.
            if (value.GV) {
                ValueWriter.J(writer, value.LV, "SuppressReadReceipts", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            }
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
