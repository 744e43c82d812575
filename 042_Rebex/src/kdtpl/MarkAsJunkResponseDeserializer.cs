/*
 * Reads a mark-as-junk response into an ikjkc by passing every element and attribute node to a
 * bxprm deserializer; it handles no element names of its own. GetInstance returns the instance
 * that odbdk.avrui finds for the element name, or else creates one and registers it with
 * odbdk.exfmn.
 */
using System;
namespace kdtpl
{
    internal class MarkAsJunkResponseDeserializer : yylyf<ikjkc>
    {
        private bxprm baseDeserializer;
        public static MarkAsJunkResponseDeserializer GetInstance(string elementName)
        {
            MarkAsJunkResponseDeserializer deserializer = odbdk.avrui<MarkAsJunkResponseDeserializer>(elementName);
            if (deserializer == null)
            {
                deserializer = new MarkAsJunkResponseDeserializer(elementName);
                odbdk.exfmn(deserializer);
            }

            return deserializer;
        }

        public MarkAsJunkResponseDeserializer(string elementName) : base(elementName)
        {
            baseDeserializer = bxprm.iesyo(null);
        }

        public override void zwrmo(System.Xml.XmlReader reader, ikjkc value)
        {
            if (nsrgi(reader))
            {
                gynos(reader);
            }

            do
            {
                // Nodes of other types, such as text or whitespace, are not forwarded; for those,
                // only the loop's gynos and kyrlt calls run.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType
                                                                            .Attribute)
                {
                    baseDeserializer.zwrmo(reader, value);
                }

                if (owbsg)
                {
                    gynos(reader);
                }
            }
            while (kyrlt(reader));
        }
    }
}
