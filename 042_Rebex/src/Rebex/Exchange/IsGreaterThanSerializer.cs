/*
 * Writes an NJP value as XML, wrapping whatever TwoOperandExpressionSerializer.WriteOperands emits
 * for it when ElementName is set.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class IsGreaterThanSerializer : VTY<NJP>
    {
        private TwoOperandExpressionSerializer baseSerializer;

        public IsGreaterThanSerializer(String elementName, String xmlNamespace) : base(elementName, xmlNamespace)
        {
            // Passing null as the element name, together with the ElementName check inside
            // WriteOperands, means no extra element appears between this element and the operands.
            baseSerializer = TwoOperandExpressionSerializer.GetInstance(null, xmlNamespace);
        }

        public static IsGreaterThanSerializer GetInstance(String elementName, String xmlNamespace)
        {
            // With namespace "ns" and element "IsGreaterThan", the key is "ns/IsGreaterThan".
            IsGreaterThanSerializer serializer = CW.I<IsGreaterThanSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new IsGreaterThanSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }

        public override void ZT(XmlWriter writer, NJP value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            baseSerializer.WriteOperands(writer, value);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
