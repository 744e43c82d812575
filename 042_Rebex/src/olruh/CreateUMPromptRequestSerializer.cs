/*
 * Fills a jnqza object from XML. The text of ConfigurationObject and PromptName is stored
 * unchanged in yvzko and fwdno. The text of AudioData is Base64-decoded into bbnip. Any other
 * element or attribute is passed to the qlqmm serializer made in the constructor. GetSerializer
 * reuses the instance that ydzdb.hoeuw finds for the element name, and builds and registers one
 * only when that lookup returns null. wkzpt handles one node per pass of a do-while until clyfc
 * returns false.
 */
using System.Xml;
namespace olruh
{
    internal class CreateUMPromptRequestSerializer : zbjej<jnqza>
    {
        private qlqmm baseSerializer;

        public static CreateUMPromptRequestSerializer GetSerializer(string elementName)
        {
            CreateUMPromptRequestSerializer serializer = ydzdb.hoeuw<CreateUMPromptRequestSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new CreateUMPromptRequestSerializer(elementName);
                ydzdb.rfvip(serializer);
            }
            return serializer;
        }

        public CreateUMPromptRequestSerializer(string elementName): base(elementName)
        {
            // Every instance gets its own qlqmm serializer, which receives all names not listed in
            // the switch.
            baseSerializer = qlqmm.eixhl(null);
        }

        public override void wkzpt(XmlReader reader, jnqza request)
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
                            // An empty element such as <PromptName/> leaves the field at its
                            // previous value. Otherwise Read moves onto the child node, and that
                            // node's Value is taken as the text.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string configurationObject = reader.Value;
                                request.yvzko = configurationObject;
                            }
                            break;
                        case "PromptName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string promptName = reader.Value;
                                request.fwdno = promptName;
                            }
                            break;
                        case "AudioData":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string audioData = reader.Value;
                                // Convert.FromBase64String throws FormatException on text that is
                                // not valid Base64, which aborts the whole read. For example, the
                                // text AQID decodes to the three bytes 1, 2 and 3.
                                request.bbnip = System.Convert.FromBase64String(audioData);
                            }
                            break;
                        default:
                            baseSerializer.jbmic(reader, request);
                            break;
                    }
                }
                // kbqdb is checked once per pass, after the node is handled and before clyfc
                // decides whether another pass runs.
                if (kbqdb)
                {
                    egilg(reader);
                }
            } while (clyfc(reader));
        }
    }
}
