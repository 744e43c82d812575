/*
 * Writes a QJP value as XML; the operands come from TwoOperandExpressionSerializer.WriteOperands,
 * and a wrapper element is added when ElementName is not null. Its shape matches the other
 * comparison serializers, and only the value type differs.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class IsGreaterThanOrEqualToSerializer : VTY<QJP>
    {
        private TwoOperandExpressionSerializer baseSerializer;

        public IsGreaterThanOrEqualToSerializer(String elementName, String xmlNamespace) : base(elementName, xmlNamespace)
        {
            // The null element name keeps WriteOperands from writing a second element around the
            // operands.
            baseSerializer = TwoOperandExpressionSerializer.GetInstance(null, xmlNamespace);
        }

        public static IsGreaterThanOrEqualToSerializer GetInstance(String elementName, String xmlNamespace)
        {
            IsGreaterThanOrEqualToSerializer serializer = CW.I<IsGreaterThanOrEqualToSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new IsGreaterThanOrEqualToSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }

        public override void ZT(XmlWriter writer, QJP value)
        {
            // The start and end calls are guarded by the same test, so on a normal return either
            // both run or neither does.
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
