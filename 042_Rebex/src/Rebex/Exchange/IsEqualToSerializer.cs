/*
 * Writes a TJP value as XML, handing the operands to TwoOperandExpressionSerializer.WriteOperands
 * and adding a wrapper element only when ElementName is not null.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class IsEqualToSerializer : VTY<TJP>
    {
        private TwoOperandExpressionSerializer baseSerializer;

        public IsEqualToSerializer(String elementName, String xmlNamespace) : base(elementName, xmlNamespace)
        {
            // The helper is requested with a null element name, so WriteOperands opens no element
            // of its own and the operands are nested directly in this one.
            baseSerializer = TwoOperandExpressionSerializer.GetInstance(null, xmlNamespace);
        }

        public static IsEqualToSerializer GetInstance(String elementName, String xmlNamespace)
        {
            // A new instance is created only when CW.I returns null for the key namespace + "/" +
            // element name.
            IsEqualToSerializer serializer = CW.I<IsEqualToSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new IsEqualToSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }

        public override void ZT(XmlWriter writer, TJP value)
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
