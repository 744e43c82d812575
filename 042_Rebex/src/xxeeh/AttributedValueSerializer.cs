/*
 * Writes an hswzq value as XML. The ekxvp value is written as a Value element through an nqmou
 * serializer, and the dssdw strings are written as Attribution elements under Attributions. An
 * optional wrapper element encloses both, and each part is skipped when its field is null.
 */
using System.Xml;

namespace xxeeh
{
    class AttributedValueSerializer : sqdeb<hswzq>
    {
        public static AttributedValueSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            var serializer = zisuh.wrqqn<AttributedValueSerializer>(xmlNamespace + '/' + elementName);
            if (serializer == null)
            {
                serializer = new AttributedValueSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public AttributedValueSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter xmlWriter, hswzq value)
        {
            if (zimpc != null)
            {
                xmlWriter.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            if (value.ekxvp != null)
            {
                // This nested serializer comes from nqmou.mhkoi rather than from a GetSerializer
                // method, but it is asked for the same Value name and types namespace as the
                // sibling classes use. It is fetched again on each call with a value.
                valueSerializer = nqmou.mhkoi("Value", "http://schemas.microsoft.com/exchange/services/2006/types");
                valueSerializer.mrrhq(xmlWriter, value.ekxvp);
            }
            if (value.dssdw != null)
            {
                xmlWriter.WriteStartElement("t", "Attributions", "http://schemas.microsoft.com/exchange/services/2006/types");
                var array = value.dssdw;
                for (int i = 0; i < array.Length; i++)
                {
                    string attribution = array[i];
                    ylrii.zvqnb(xmlWriter, attribution, "Attribution", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
                }
                xmlWriter.WriteEndElement();
            }
            if (zimpc != null)
            {
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// This field holds the nqmou instance from the latest mrrhq call that had a non-null
        /// ekxvp; it is null until then.
        /// </summary>
        private nqmou valueSerializer;
    }
}
