/*
 * Writes an AJP value as XML: an optional start tag, then the operands written by
 * TwoOperandExpressionSerializer.WriteOperands, then the matching end tag.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class IsLessThanOrEqualToSerializer : VTY<AJP>
    {
        private TwoOperandExpressionSerializer baseSerializer;

        public IsLessThanOrEqualToSerializer(String elementName, String xmlNamespace) : base(elementName, xmlNamespace)
        {
            // Retrieved with a null element name, so the operands appear directly under the AJP
            // element rather than inside a nested one.
            baseSerializer = TwoOperandExpressionSerializer.GetInstance(null, xmlNamespace);
        }

        public static IsLessThanOrEqualToSerializer GetInstance(String elementName, String xmlNamespace)
        {
            IsLessThanOrEqualToSerializer serializer = CW.I<IsLessThanOrEqualToSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new IsLessThanOrEqualToSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }

        public override void ZT(XmlWriter writer, AJP value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            // WriteOperands takes a BJP, so the AJP value must convert to BJP for this call to
            // compile.
            baseSerializer.WriteOperands(writer, value);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
