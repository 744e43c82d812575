/*
 * Reads an awcxx request. ItemId is parsed by a hcwhs serializer into lflly, the DialString text
 * is stored unchanged in camho, and any other element or attribute is passed to the qlqmm
 * serializer created in the constructor. GetSerializer reuses the instance ydzdb.hoeuw finds for
 * the element name, and builds and registers one only when that lookup yields null. wkzpt handles
 * one node per pass of a do-while until clyfc returns false.
 */
using System.Xml;
namespace olruh
{
    internal class PlayOnPhoneRequestSerializer : zbjej<awcxx>
    {
        private qlqmm baseSerializer;
        /// <summary>
        /// Fetched anew by hcwhs.exnik each time an ItemId appears.
        /// </summary>
        private hcwhs itemIdSerializer;

        public static PlayOnPhoneRequestSerializer GetSerializer(string elementName)
        {
            PlayOnPhoneRequestSerializer serializer = ydzdb.hoeuw<PlayOnPhoneRequestSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new PlayOnPhoneRequestSerializer(elementName);
                ydzdb.rfvip(serializer);
            }
            return serializer;
        }

        public PlayOnPhoneRequestSerializer(string elementName): base(elementName)
        {
            baseSerializer = qlqmm.eixhl(null);
        }

        public override void wkzpt(XmlReader reader, awcxx request)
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
                        case "ItemId":
                            itemIdSerializer = hcwhs.exnik("ItemId");
                            // yfujs gets a reader limited to the ItemId element, and its result is
                            // stored in lflly.
                            request.lflly = itemIdSerializer.yfujs(reader.ReadSubtree());
                            thsfv(reader, "ItemId");
                            break;
                        case "DialString":
                            // An empty <DialString/> leaves camho unchanged. Otherwise the text is
                            // stored without any format check.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string dialString = reader.Value;
                                request.camho = dialString;
                            }
                            break;
                        default:
                            baseSerializer.jbmic(reader, request);
                            break;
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
