/*
 * Writes an EJP value as XML, wrapping the operands produced by
 * TwoOperandExpressionSerializer.WriteOperands in an element named by ElementName, or writing them
 * bare when ElementName is null.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class IsLessThanSerializer : VTY<EJP>
    {
        private TwoOperandExpressionSerializer baseSerializer;

        public IsLessThanSerializer(String elementName, String xmlNamespace) : base(elementName, xmlNamespace)
        {
            // With a null element name, WriteOperands skips its own start and end calls.
            baseSerializer = TwoOperandExpressionSerializer.GetInstance(null, xmlNamespace);
        }

        public static IsLessThanSerializer GetInstance(String elementName, String xmlNamespace)
        {
            // A null result from CW.I leads to construction and a CW.W call; otherwise the object
            // CW.I returned is handed back as is.
            IsLessThanSerializer serializer = CW.I<IsLessThanSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new IsLessThanSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }

        public override void ZT(XmlWriter writer, EJP value)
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
