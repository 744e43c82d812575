/*
 * Writes a KJP value as XML by wrapping the output of
 * MultipleOperandExpressionSerializer.WriteExpressions in a start and end element when ElementName
 * is not null.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class AndSerializer : VTY<KJP>
    {
        private MultipleOperandExpressionSerializer baseSerializer;

        public AndSerializer(String elementName, String xmlNamespace) : base(elementName, xmlNamespace)
        {
            // Requested with a null element name, so WriteExpressions writes no wrapper of its own
            // and its output lands directly inside this serializer's element.
            baseSerializer = MultipleOperandExpressionSerializer.GetInstance(null, xmlNamespace);
        }

        public static AndSerializer GetInstance(String elementName, String xmlNamespace)
        {
            // Lookup key is namespace + "/" + element name; "ns" with "And" gives "ns/And".
            AndSerializer serializer = CW.I<AndSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new AndSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }

        public override void ZT(XmlWriter writer, KJP value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.WriteExpressions(writer, value);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
