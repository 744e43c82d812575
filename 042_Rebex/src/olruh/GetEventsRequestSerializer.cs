/*
 * Copies a upilq request from XML. SubscriptionId and Watermark are stored as raw strings in jupgm
 * and neocl, and any other element or attribute goes to the qlqmm serializer the constructor
 * creates. GetSerializer returns the instance ydzdb.hoeuw finds for the element name, and
 * registers a new one only when that lookup returns null. wkzpt handles one node per pass of a
 * do-while until clyfc returns false, after an optional egilg when dhxbx is true.
 */
using System.Xml;
namespace olruh
{
    internal class GetEventsRequestSerializer : zbjej<upilq>
    {
        private qlqmm baseSerializer;

        public static GetEventsRequestSerializer GetSerializer(string elementName)
        {
            GetEventsRequestSerializer serializer = ydzdb.hoeuw<GetEventsRequestSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new GetEventsRequestSerializer(elementName);
                ydzdb.rfvip(serializer);
            }
            return serializer;
        }

        public GetEventsRequestSerializer(string elementName): base(elementName)
        {
            baseSerializer = qlqmm.eixhl(null);
        }

        public override void wkzpt(XmlReader reader, upilq request)
        {
            if (dhxbx(reader))
            {
                egilg(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    string name = reader.LocalName;
                    switch (name)
                    {
                        case "SubscriptionId":
                            // An empty element leaves jupgm at its previous value. Otherwise the
                            // text after Read is stored without any parsing or trimming.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string subscriptionId = reader.Value;
                                request.jupgm = subscriptionId;
                            }
                            break;
                        case "Watermark":
                            // The watermark is kept as opaque text, so its format is never checked
                            // here.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string watermark = reader.Value;
                                request.neocl = watermark;
                            }
                            break;
                        default:
                            baseSerializer.jbmic(reader, request);
                            break;
                    }
                }
                // Runs after every node, matched or not, so the position clyfc sees depends on
                // kbqdb.
                if (kbqdb)
                {
                    egilg(reader);
                }
            } while (clyfc(reader));
        }
    }
}
