/*
 * Reads a foywl request. The texts of ConfigurationObject and PromptName go unchanged into bnvgx
 * and crlmj, and every other element or attribute is passed to the qlqmm serializer built in the
 * constructor. GetSerializer returns the instance ydzdb.hoeuw finds under the element name, and
 * builds and registers one only when that lookup yields null. wkzpt calls egilg once if dhxbx
 * holds, then handles one node per pass of a do-while that clyfc ends.
 */
using System.Xml;
namespace olruh
{
    internal class GetUMPromptRequestSerializer : zbjej<foywl>
    {
        private qlqmm baseSerializer;

        public static GetUMPromptRequestSerializer GetSerializer(string elementName)
        {
            GetUMPromptRequestSerializer serializer = ydzdb.hoeuw<GetUMPromptRequestSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new GetUMPromptRequestSerializer(elementName);
                ydzdb.rfvip(serializer);
            }
            return serializer;
        }

        public GetUMPromptRequestSerializer(string elementName): base(elementName)
        {
            baseSerializer = qlqmm.eixhl(null);
        }

        public override void wkzpt(XmlReader reader, foywl request)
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
                            // An empty element leaves bnvgx unchanged. Otherwise Read moves onto
                            // the child node, whose Value is the configuration text.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string configurationObject = reader.Value;
                                request.bnvgx = configurationObject;
                            }
                            break;
                        case "PromptName":
                            // The same empty-element rule applies, and a repeated PromptName
                            // overwrites crlmj with the last text.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string promptName = reader.Value;
                                request.crlmj = promptName;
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
