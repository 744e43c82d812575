/*
 * Writes a VJP value as XML, placing the list written by
 * MultipleOperandExpressionSerializer.WriteExpressions inside an element named by ElementName when
 * that is set; it matches AndSerializer except for the value type.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class OrSerializer : VTY<VJP>
    {
        private MultipleOperandExpressionSerializer baseSerializer;

        public OrSerializer(String elementName, String xmlNamespace) : base(elementName, xmlNamespace)
        {
            // With a null element name, WriteExpressions adds no wrapper, so the operands become
            // direct children of the Or element.
            baseSerializer = MultipleOperandExpressionSerializer.GetInstance(null, xmlNamespace);
        }

        public static OrSerializer GetInstance(String elementName, String xmlNamespace)
        {
            // For namespace "ns" and name "Or", the key is "ns/Or".
            OrSerializer serializer = CW.I<OrSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new OrSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }

        public override void ZT(XmlWriter writer, VJP value)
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
