/*
 * Reads an otoop request whose only named child is PhoneCallId. That child is parsed by a mipui
 * serializer into bjbxk, and every other element or attribute is handed to the qlqmm serializer
 * built in the constructor. GetSerializer reuses the instance registered under the element name in
 * ydzdb and creates and registers one only when the lookup gives null.
 */
using System.Xml;
namespace olruh
{
    internal class DisconnectPhoneCallRequestSerializer : zbjej<otoop>
    {
        private qlqmm baseSerializer;
        /// <summary>
        /// Overwritten each time a PhoneCallId is seen.
        /// </summary>
        private mipui phoneCallIdSerializer;

        public static DisconnectPhoneCallRequestSerializer GetSerializer(string elementName)
        {
            DisconnectPhoneCallRequestSerializer serializer = ydzdb.hoeuw<DisconnectPhoneCallRequestSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new DisconnectPhoneCallRequestSerializer(elementName);
                ydzdb.rfvip(serializer);
            }
            return serializer;
        }

        public DisconnectPhoneCallRequestSerializer(string elementName): base(elementName)
        {
            baseSerializer = qlqmm.eixhl(null);
        }

        public override void wkzpt(XmlReader reader, otoop request)
        {
            if (dhxbx(reader))
            {
                egilg(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // With a single recognised name, a plain if takes the place of the switch used
                    // by the other request readers.
                    if (reader.LocalName == "PhoneCallId")
                    {
                        phoneCallIdSerializer = mipui.iaukz("PhoneCallId");
                        // yfujs receives a subtree reader limited to the PhoneCallId element and
                        // returns the value stored in bjbxk. A second PhoneCallId would overwrite
                        // the first.
                        request.bjbxk = phoneCallIdSerializer.yfujs(reader.ReadSubtree());
                        thsfv(reader, "PhoneCallId");
                    }
                    else
                    {
                        baseSerializer.jbmic(reader, request);
                    }
                }
                if (kbqdb)
                {
                    egilg(reader);
                }
            } while (clyfc(reader));
        }
    }
}
