/*
 * Reads a move or copy response into an mwqkr by passing each element and attribute node to the
 * bxprm deserializer built in the constructor; it recognizes no names itself. GetInstance
 * constructs and registers a new instance through odbdk.exfmn only when odbdk.avrui returns null.
 */
using System;
namespace kdtpl
{
    internal class MoveCopyResponseDeserializer : yylyf<mwqkr>
    {
        private bxprm baseDeserializer;
        public static MoveCopyResponseDeserializer GetInstance(string elementName)
        {
            MoveCopyResponseDeserializer deserializer = odbdk.avrui<MoveCopyResponseDeserializer>(elementName);
            if (deserializer == null)
            {
                deserializer = new MoveCopyResponseDeserializer(elementName);
                odbdk.exfmn(deserializer);
            }

            return deserializer;
        }

        public MoveCopyResponseDeserializer(string elementName) : base(elementName)
        {
            baseDeserializer = bxprm.iesyo(null);
        }

        /// <summary>
        /// The body runs once before kyrlt is first checked, so the node left current after the
        /// nsrgi step is forwarded as well.
        /// </summary>
        public override void zwrmo(System.Xml.XmlReader reader, mwqkr value)
        {
            if (nsrgi(reader))
            {
                gynos(reader);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType
                                                                            .Attribute)
                {
                    // The whole mwqkr is passed, so all fields come from the bxprm deserializer's
                    // handling of each name.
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
