/*
 * Writes a GJP value as XML by passing value.Z to ValueWriter.D under the name "Value" in the
 * types namespace, inside an element named by ElementName when that is not null.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class BitmaskSerializer : VTY<GJP>
    {
        public BitmaskSerializer(String elementName, String xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public static BitmaskSerializer GetInstance(String elementName, String xmlNamespace)
        {
            // If CW.I returns null, a new instance is built and passed to CW.W before it is
            // returned.
            BitmaskSerializer serializer = CW.I<BitmaskSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new BitmaskSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }

        public override void ZT(XmlWriter writer, GJP value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            // This call is made between the guarded start and end calls, so it sits inside the
            // Bitmask element whenever ElementName is set.
            ValueWriter.D(writer, value.Z, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", STY.D);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
