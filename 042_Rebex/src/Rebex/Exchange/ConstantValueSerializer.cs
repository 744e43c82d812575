/*
 * Writes a CJP value as XML by passing value.Z to ValueWriter.D under the name "Value", wrapped in
 * an element only when ElementName is not null; ContainsSerializer and
 * FieldUriOrConstantSerializer request it under the element name "Constant".
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class ConstantValueSerializer : VTY<CJP>
    {
        public ConstantValueSerializer(String elementName, String xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public static ConstantValueSerializer GetInstance(String elementName, String xmlNamespace)
        {
            // The key is built as namespace + "/" + element name, so a null element name still
            // gives a key, one that ends in "/".
            ConstantValueSerializer serializer = CW.I<ConstantValueSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new ConstantValueSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }

        public override void ZT(XmlWriter writer, CJP value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            ValueWriter.D(writer, value.Z, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", STY.D);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
