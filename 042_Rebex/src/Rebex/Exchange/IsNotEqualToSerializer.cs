/*
 * Writes a UJP value as XML by emitting an optional wrapper element around the output of
 * TwoOperandExpressionSerializer.WriteOperands.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class IsNotEqualToSerializer : VTY<UJP>
    {
        private TwoOperandExpressionSerializer baseSerializer;

        public IsNotEqualToSerializer(String elementName, String xmlNamespace) : base(elementName, xmlNamespace)
        {
            // A null element name for the shared helper keeps its output unwrapped, so each
            // comparison element holds the operands directly.
            baseSerializer = TwoOperandExpressionSerializer.GetInstance(null, xmlNamespace);
        }

        public static IsNotEqualToSerializer GetInstance(String elementName, String xmlNamespace)
        {
            IsNotEqualToSerializer serializer = CW.I<IsNotEqualToSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new IsNotEqualToSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Output starts at the writer's current position and ends just after the closing tag, or
        /// just after the operands when ElementName is null.
        /// </summary>
        public override void ZT(XmlWriter writer, UJP value)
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
