/*
 * Writes one phone-number entry of type lavzy. The entry is an optional wrapper holding Key,
 * passed with psgpe.bsajy, then ylrii.ipvdi with the number value. ContactSerializer fetches it
 * with Create("Entry", ...) for each item of PhoneNumbers, so each call uses the lookup key ns +
 * "/Entry".
 */
namespace xxeeh
{
    class PhoneNumberEntrySerializer : sqdeb<lavzy>
    {
        public static PhoneNumberEntrySerializer Create(string elementName, string xmlNamespace)
        {
            var cached = (PhoneNumberEntrySerializer) zisuh.wrqqn<PhoneNumberEntrySerializer>($"{xmlNamespace}/{elementName}");
            PhoneNumberEntrySerializer serializer;
            if (cached == null)
            {
                serializer = new PhoneNumberEntrySerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            else
            {
                serializer = cached;
            }
            return serializer;
        }

        public PhoneNumberEntrySerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(global::System.Xml.XmlWriter writer, lavzy value)
        {
            if (this.zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            ylrii.rjvsn(writer, value.ztpof, "Key", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.bsajy);
            // Comes after Key and before the wrapper closes so the value stays inside this entry.
            ylrii.ipvdi(writer, value.dybnw);
            if (this.zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
