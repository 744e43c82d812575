/*
 * Reads an ipulw request whose only named child is PhoneCallId. That child is parsed by a mipui
 * serializer into vdwtu, and everything else is passed to the qlqmm serializer built in the
 * constructor. GetSerializer returns the instance ydzdb.hoeuw finds for the element name, and
 * creates and registers one only when that lookup returns null.
 */
using System.Xml;
namespace olruh
{
    internal class GetPhoneCallInformationRequestSerializer : zbjej<ipulw>
    {
        private qlqmm baseSerializer;
        /// <summary>
        /// Replaced each time a PhoneCallId element is met.
        /// </summary>
        private mipui phoneCallIdSerializer;

        public static GetPhoneCallInformationRequestSerializer GetSerializer(string elementName)
        {
            GetPhoneCallInformationRequestSerializer serializer = ydzdb.hoeuw<GetPhoneCallInformationRequestSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new GetPhoneCallInformationRequestSerializer(elementName);
                ydzdb.rfvip(serializer);
            }
            return serializer;
        }

        public GetPhoneCallInformationRequestSerializer(string elementName): base(elementName)
        {
            baseSerializer = qlqmm.eixhl(null);
        }

        public override void wkzpt(XmlReader reader, ipulw request)
        {
            if (dhxbx(reader))
            {
                egilg(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // With one recognised name, an if is enough; any other element or attribute
                    // falls to the qlqmm serializer.
                    if (reader.LocalName == "PhoneCallId")
                    {
                        phoneCallIdSerializer = mipui.iaukz("PhoneCallId");
                        // yfujs reads only the PhoneCallId subtree. If the element repeats, the
                        // last result wins in vdwtu.
                        request.vdwtu = phoneCallIdSerializer.yfujs(reader.ReadSubtree());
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
