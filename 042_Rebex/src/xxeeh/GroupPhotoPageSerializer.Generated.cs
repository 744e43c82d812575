/*
 * Writes a group photo page as EWS XML. After an optional wrapper and the inherited content from a
 * hyhzx serializer, it writes an m:People list, passing each entry to a quedc serializer as a
 * types-namespace Persona. It then writes up to three flag-guarded values in the messages
 * namespace. Instances come from GetSerializer, keyed by namespace, slash and element name.
 */
using Rebex.Ews;
using System.Xml;
using System.Xml.Schema;
using xxeeh;

namespace xxeeh
{
    internal class GroupPhotoPageSerializer : sqdeb<bcdai>
    {

        private hyhzx baseSerializer;

        private quedc personaSerializer;

        public static GroupPhotoPageSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            // For example, element "X" in namespace "N" looks up the key "N/X"; the loop below
            // runs once, and only when that lookup returns null.
            var serializer = zisuh.wrqqn<GroupPhotoPageSerializer>((xmlNamespace + ("/" + elementName)));
            while ((serializer == null))
            {
                serializer = new GroupPhotoPageSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public GroupPhotoPageSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace)
        {
            this.baseSerializer = hyhzx.rhrqq(null, xmlNamespace);
        }

        public override void mrrhq(System.Xml.XmlWriter writer, bcdai value)
        {
            var pendingElement = this.zimpc;
            while ((pendingElement != null))
            {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
                pendingElement = null;
            }
            this.baseSerializer.mrrhq(writer, value);
            // A null list skips the People element, while an empty list writes it with no
            // children.
            if ((value.aarfb != null))
            {
                writer.WriteStartElement("m", "People", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (var persona in value.aarfb)
                {
                    this.personaSerializer = quedc.gcard("Persona", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.personaSerializer.mrrhq(writer, persona);
                }
                writer.WriteEndElement();
            }
            // Each count is written only when its flag is true, so lzeej being false leaves out
            // TotalNumberOfPeopleInView whatever owvvb holds.
            if (value.lzeej)
            {
                ylrii.kivny(writer, value.owvvb, "TotalNumberOfPeopleInView", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            }
            if (value.biziz)
            {
                ylrii.kivny(writer, value.zhxkh, "FirstMatchingRowIndex", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            }
            if (value.onqvq)
            {
                ylrii.kivny(writer, value.trcmk, "FirstLoadedRowIndex", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            }
            // Pairs with the start element written at the top of mrrhq, which happens only when
            // zimpc is set.
            if ((this.zimpc != null))
            {
                writer.WriteEndElement();
            }
        }
    }
}
