/*
 * Writes a dtdfy phone number as XML. The radyr string is written as a Number element and the
 * treus string as a Type element, in that order, optionally inside a wrapper element.
 * AttributedPhoneNumberSerializer uses this class for its Value child.
 */
using System;
using System.Xml;

namespace xxeeh
{
    class PhoneNumberSerializer : sqdeb<dtdfy>
    {
        public static PhoneNumberSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            var serializer = zisuh.wrqqn<PhoneNumberSerializer>(xmlNamespace + '/' + elementName);
            if (serializer == null)
            {
                serializer = new PhoneNumberSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public PhoneNumberSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter xmlWriter, dtdfy value)
        {
            if (zimpc != null)
            {
                xmlWriter.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // Neither string is checked for null here; both are handed to ylrii.zvqnb with
            // psgpe.yshws.
            ylrii.zvqnb(xmlWriter, value.radyr, "Number", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(xmlWriter, value.treus, "Type", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            // The wrapper is closed only when it was opened, since both steps test zimpc.
            if (zimpc != null)
            {
                xmlWriter.WriteEndElement();
            }
        }
    }
}
