/*
 * Reads a ytkto request. The ConfigurationObject text goes into zbfag, and
 * HoursElapsedSinceLastModified is parsed as an Int32 into rwgxv. Every other element or attribute
 * goes to the qlqmm serializer created in the constructor. GetSerializer reuses the instance
 * ydzdb.hoeuw finds by element name, and builds and registers one only when the lookup gives null.
 */
using System.Xml;
namespace olruh
{
    internal class GetUMPromptNamesRequestSerializer : zbjej<ytkto>
    {
        private qlqmm baseSerializer;

        public static GetUMPromptNamesRequestSerializer GetSerializer(string elementName)
        {
            GetUMPromptNamesRequestSerializer serializer = ydzdb.hoeuw<GetUMPromptNamesRequestSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new GetUMPromptNamesRequestSerializer(elementName);
                ydzdb.rfvip(serializer);
            }
            return serializer;
        }

        public GetUMPromptNamesRequestSerializer(string elementName): base(elementName)
        {
            baseSerializer = qlqmm.eixhl(null);
        }

        public override void wkzpt(XmlReader reader, ytkto request)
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
                        case "ConfigurationObject":
                            // An empty element leaves zbfag unchanged. Otherwise the child node's
                            // text is stored verbatim.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string configurationObject = reader.Value;
                                request.zbfag = configurationObject;
                            }
                            break;
                        case "HoursElapsedSinceLastModified":
                            // An empty element skips parsing, so rwgxv keeps its earlier value
                            // instead of becoming zero.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string hoursElapsed = reader.Value;
                                // Convert.ToInt32 accepts an optional sign, so 48 gives 48 and -1
                                // gives -1. Non-numeric text throws FormatException, and a number
                                // outside the Int32 range throws OverflowException.
                                request.rwgxv = System.Convert.ToInt32(hoursElapsed);
                            }
                            break;
                        default:
                            baseSerializer.jbmic(reader, request);
                            break;
                    }
                }
                // Applied after each node, whether it matched or not, before clyfc is consulted.
                if (kbqdb)
                {
                    egilg(reader);
                }
            } while (clyfc(reader));
        }
    }
}
