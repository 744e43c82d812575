/*
 * Reads a kkinn request whose only named child is SubscriptionId, stored as text in codmm. Every
 * other element or attribute goes to the qlqmm serializer built in the constructor. GetSerializer
 * returns the instance ydzdb.hoeuw finds for the element name, and builds and registers one only
 * when the lookup yields null.
 */
using System.Xml;
namespace olruh
{
    internal class UnsubscribeRequestSerializer : zbjej<kkinn>
    {
        private qlqmm baseSerializer;

        public static UnsubscribeRequestSerializer GetSerializer(string elementName)
        {
            UnsubscribeRequestSerializer serializer = ydzdb.hoeuw<UnsubscribeRequestSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new UnsubscribeRequestSerializer(elementName);
                ydzdb.rfvip(serializer);
            }
            return serializer;
        }

        public UnsubscribeRequestSerializer(string elementName): base(elementName)
        {
            baseSerializer = qlqmm.eixhl(null);
        }

        public override void wkzpt(XmlReader reader, kkinn request)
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
                    if (reader.LocalName == "SubscriptionId")
                    {
                        // An empty element leaves codmm unchanged. Otherwise the text after Read
                        // is stored as is, and a repeated SubscriptionId keeps the last one.
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string subscriptionId = reader.Value;
                            request.codmm = subscriptionId;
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
