/*
 * Writes a dolmc value as XML. An optional wrapper holds the nyyqi phone number, written by
 * PhoneNumberSerializer as a Value element, followed by the dttcz strings as Attribution elements
 * inside Attributions. Null fields are skipped, but value itself must not be null.
 */
using System.Xml;

namespace xxeeh
{
    class AttributedPhoneNumberSerializer : sqdeb<dolmc>
    {
        public static AttributedPhoneNumberSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            var serializer = zisuh.wrqqn<AttributedPhoneNumberSerializer>(xmlNamespace + '/' + elementName);
            if (serializer == null)
            {
                serializer = new AttributedPhoneNumberSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public AttributedPhoneNumberSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter xmlWriter, dolmc value)
        {
            if (zimpc != null)
            {
                xmlWriter.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            if (value.nyyqi != null)
            {
                // PhoneNumberSerializer writes Number and then Type inside this Value element.
                phoneNumberSerializer = PhoneNumberSerializer.GetSerializer("Value", "http://schemas.microsoft.com/exchange/services/2006/types");
                phoneNumberSerializer.mrrhq(xmlWriter, value.nyyqi);
            }
            // For example, dttcz holding two strings gives one Attributions element with two
            // Attribution children, in array order.
            if (value.dttcz != null)
            {
                xmlWriter.WriteStartElement("t", "Attributions", "http://schemas.microsoft.com/exchange/services/2006/types");
                var array = value.dttcz;
                for (int i = 0; i < array.Length; i++)
                {
                    string attribution = array[i];
                    ylrii.zvqnb(xmlWriter, attribution, "Attribution", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
                }
                xmlWriter.WriteEndElement();
            }
            // This closes the wrapper opened at the top of the method, which has Value and
            // Attributions as its children in that order.
            if (zimpc != null)
            {
                xmlWriter.WriteEndElement();
            }
        }

        private PhoneNumberSerializer phoneNumberSerializer;
    }
}
