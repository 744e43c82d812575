/*
 * Writes a group index page as EWS XML. It opens an optional wrapper element, lets a hyhzx
 * serializer write the inherited content, and then writes a single Persona element in the messages
 * namespace when one is present. GetSerializer returns the instance zisuh.wrqqn finds under the
 * namespace-slash-name key, building and registering one when none is found.
 */
using Rebex.Ews;
using System.Xml;
using System.Xml.Schema;
using xxeeh;

namespace xxeeh
{
    internal class GroupIndexPageSerializer : sqdeb<yambv>
    {

        private hyhzx baseSerializer;

        private quedc personaSerializer;

        public static GroupIndexPageSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            var serializer = zisuh.wrqqn<GroupIndexPageSerializer>((xmlNamespace + ("/" + elementName)));
            while ((serializer == null))
            {
                serializer = new GroupIndexPageSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public GroupIndexPageSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace)
        {
            this.baseSerializer = hyhzx.rhrqq(null, xmlNamespace);
        }

        public override void mrrhq(System.Xml.XmlWriter writer, yambv value)
        {
            var pendingElement = this.zimpc;
            while ((pendingElement != null))
            {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
                pendingElement = null;
            }
            // The inherited part is written first, so it comes before Persona inside the wrapper.
            this.baseSerializer.mrrhq(writer, value);
            // When ipoio is null, no Persona element is written and the quedc serializer is not
            // fetched.
            if ((value.ipoio != null))
            {
                this.personaSerializer = quedc.gcard("Persona", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.personaSerializer.mrrhq(writer, value.ipoio);
            }
            if ((this.zimpc != null))
            {
                writer.WriteEndElement();
            }
        }
    }
}
