/*
 * Reads a mark-all-items-as-read response into a zvzjc. PinInfoDeserializer parses a PinInfo
 * element into axnkx, and every other element or attribute node goes to the bxprm deserializer
 * built in the constructor. GetInstance looks up an instance with odbdk.avrui and registers a new
 * one through odbdk.exfmn when the lookup returns null.
 */
using System;
namespace kdtpl
{
    internal class MarkAllItemsAsReadResponseDeserializer : yylyf<zvzjc>
    {
        private bxprm baseDeserializer;
        /// <summary>
        /// Set from PinInfoDeserializer.GetInstance whenever PinInfo is met; it is not assigned in
        /// the constructor.
        /// </summary>
        private PinInfoDeserializer pinInfoDeserializer;
        public static MarkAllItemsAsReadResponseDeserializer GetInstance(string elementName)
        {
            MarkAllItemsAsReadResponseDeserializer deserializer = odbdk.avrui<MarkAllItemsAsReadResponseDeserializer>(elementName);
            if (deserializer == null)
            {
                deserializer = new MarkAllItemsAsReadResponseDeserializer(elementName);
                odbdk.exfmn(deserializer);
            }

            return deserializer;
        }

        public MarkAllItemsAsReadResponseDeserializer(string elementName) : base(elementName)
        {
            baseDeserializer = bxprm.iesyo(null);
        }

        public override void zwrmo(System.Xml.XmlReader reader, zvzjc value)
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
                    switch (reader.LocalName)
                    {
                        case "PinInfo":
                        {
                            // The nested deserializer reads only the PinInfo subtree. ryhfi is
                            // then called with the same element name before the loop advances the
                            // outer reader, and a repeated PinInfo overwrites axnkx.
                            pinInfoDeserializer = PinInfoDeserializer.GetInstance("PinInfo");
                            value.axnkx = pinInfoDeserializer.bslip(reader.ReadSubtree());
                            ryhfi(reader, "PinInfo");
                            break;
                        }

                        default:
                        {
                            // PinInfo never reaches this call; all other names are passed on with
                            // the same zvzjc.
                            baseDeserializer.zwrmo(reader, value);
                            break;
                        }
                    }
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
