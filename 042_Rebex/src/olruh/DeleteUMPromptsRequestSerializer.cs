/*
 * Reads a bvotp request from XML. The ConfigurationObject text goes into zzori. The texts of the
 * String children under PromptNames become the array metpd. All remaining elements and attributes
 * are given to a qlqmm serializer that each instance creates in its constructor. GetSerializer
 * returns the instance that ydzdb.hoeuw finds for the element name, and builds and registers a new
 * one via ydzdb.rfvip only when none is found. wkzpt runs the shared reading loop: an optional
 * egilg after dhxbx, then a do-while that clyfc ends.
 */
using System.Collections.Generic;
using System.Xml;
namespace olruh
{
    internal class DeleteUMPromptsRequestSerializer : zbjej<bvotp>
    {
        private qlqmm baseSerializer;

        public static DeleteUMPromptsRequestSerializer GetSerializer(string elementName)
        {
            DeleteUMPromptsRequestSerializer serializer = ydzdb.hoeuw<DeleteUMPromptsRequestSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new DeleteUMPromptsRequestSerializer(elementName);
                ydzdb.rfvip(serializer);
            }
            return serializer;
        }

        public DeleteUMPromptsRequestSerializer(string elementName): base(elementName)
        {
            // Needed by the default branch of wkzpt, so it must be set before any read.
            baseSerializer = qlqmm.eixhl(null);
        }

        public override void wkzpt(XmlReader reader, bvotp request)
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
                            // An empty <ConfigurationObject/> leaves zzori unchanged instead of
                            // setting it to empty text.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string configurationObject = reader.Value;
                                request.zzori = configurationObject;
                            }
                            break;
                        case "PromptNames":
                            {
                                // The list element is PromptNames, but the items inside it are
                                // matched under the local name String, not PromptName. Other
                                // children are only passed through egilg.
                                XmlReader subtree = reader.ReadSubtree();
                                List<string> promptNames = new List<string>();
                                while (ffiou(subtree))
                                {
                                    if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "String")
                                    {
                                        // Read moves from the String start tag to its text, and
                                        // each text is appended in document order; duplicates are
                                        // kept.
                                        subtree.Read();
                                        string promptName = subtree.Value;
                                        promptNames.Add(promptName);
                                    }
                                    egilg(subtree);
                                }
                                // Always replaces metpd, with a zero-length array when PromptNames
                                // had no String children.
                                request.metpd = promptNames.ToArray();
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
