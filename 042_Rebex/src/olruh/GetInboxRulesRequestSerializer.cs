/*
 * Reads a prjlp request whose only named field is MailboxSmtpAddress, stored as text in upzmz.
 * Every other element or attribute goes to the qlqmm serializer built in the constructor.
 * GetSerializer reuses the instance ydzdb.hoeuw finds for the element name and only builds and
 * registers one when the lookup yields null.
 */
using System.Xml;
namespace olruh
{
    internal class GetInboxRulesRequestSerializer : zbjej<prjlp>
    {
        private qlqmm baseSerializer;

        public static GetInboxRulesRequestSerializer GetSerializer(string elementName)
        {
            GetInboxRulesRequestSerializer serializer = ydzdb.hoeuw<GetInboxRulesRequestSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new GetInboxRulesRequestSerializer(elementName);
                ydzdb.rfvip(serializer);
            }
            return serializer;
        }

        public GetInboxRulesRequestSerializer(string elementName): base(elementName)
        {
            baseSerializer = qlqmm.eixhl(null);
        }

        public override void wkzpt(XmlReader reader, prjlp request)
        {
            if (dhxbx(reader))
            {
                egilg(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // A single recognised name, so an if replaces the switch.
                    if (reader.LocalName == "MailboxSmtpAddress")
                    {
                        // An empty element leaves upzmz unchanged. Otherwise the child node's text
                        // is stored as is, with no check that it is an address.
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string smtpAddress = reader.Value;
                            request.upzmz = smtpAddress;
                        }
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
