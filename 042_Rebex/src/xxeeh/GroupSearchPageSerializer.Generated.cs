/*
 * Writes a group search page as EWS XML. Inside an optional wrapper it first lets a hyhzx
 * serializer write the inherited content. It then writes a Conversations list and a HighlightTerms
 * list, handing each item to its own types-namespace serializer, and finishes with two
 * flag-guarded values. The order of the calls is the order of the resulting child elements.
 */
using Rebex.Ews;
using System.Xml;
using System.Xml.Schema;
using xxeeh;

namespace xxeeh
{
    internal class GroupSearchPageSerializer : sqdeb<djcwc>
    {

        private hyhzx baseSerializer;

        /// <summary>
        /// Both item serializers are fetched again for each list entry and stored here, so only the
        /// last fetched instance remains.
        /// </summary>
        private xmaui conversationSerializer;

        private zfywj termSerializer;

        public static GroupSearchPageSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            var serializer = zisuh.wrqqn<GroupSearchPageSerializer>((xmlNamespace + ("/" + elementName)));
            while ((serializer == null))
            {
                serializer = new GroupSearchPageSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public GroupSearchPageSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace)
        {
            this.baseSerializer = hyhzx.rhrqq(null, xmlNamespace);
        }

        public override void mrrhq(System.Xml.XmlWriter writer, djcwc value)
        {
            var pendingElement = this.zimpc;
            while ((pendingElement != null))
            {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
                pendingElement = null;
            }
            this.baseSerializer.mrrhq(writer, value);
            // Each list gets a messages-namespace wrapper only when it is non-null; an empty list
            // yields an empty wrapper element.
            if ((value.zoaai != null))
            {
                writer.WriteStartElement("m", "Conversations", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (var conversation in value.zoaai)
                {
                    this.conversationSerializer = xmaui.ofmqq("Conversation", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.conversationSerializer.mrrhq(writer, conversation);
                }
                writer.WriteEndElement();
            }
            if ((value.ftoix != null))
            {
                writer.WriteStartElement("m", "HighlightTerms", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (var term in value.ftoix)
                {
                    // Each term is written through zfywj as a Term element in the types namespace.
                    this.termSerializer = zfywj.sxgmb("Term", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.termSerializer.mrrhq(writer, term);
                }
                writer.WriteEndElement();
            }
            // TotalConversationsInView is written only when awyvv is true, and IndexedOffset only
            // when bzxsb is true; otherwise those elements are left out.
            if (value.awyvv)
            {
                ylrii.kivny(writer, value.dclcy, "TotalConversationsInView", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            }
            if (value.bzxsb)
            {
                ylrii.kivny(writer, value.rlows, "IndexedOffset", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            }
            if ((this.zimpc != null))
            {
                writer.WriteEndElement();
            }
        }
    }
}
