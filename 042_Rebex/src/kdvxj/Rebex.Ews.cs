/*
 * Two serializers write values as XML in the Exchange types namespace, with an optional wrapping
 * element. Each GetSerializer looks up a cached instance through qxixe.pkjiu by a
 * "namespace/elementName" key, and on a miss builds one and registers it with qxixe.vsqbl.
 * Serialize opens the wrapper only when wfsfa is not null, writes the content, then closes the
 * wrapper under the same check so the start and end elements stay balanced.
 */
namespace kdvxj
{
    internal class OrderSerializer : gtmwp
    {
        public static OrderSerializer GetSerializer(string elementName, string elementNamespace)
        {
            // The key joins namespace and name with a slash, so namespace "ns" and name "Order"
            // give "ns/Order".
            OrderSerializer serializer = qxixe.pkjiu<OrderSerializer>(elementNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new OrderSerializer(elementName, elementNamespace);
                qxixe.vsqbl(serializer);
            }
            return serializer;
        }
        public OrderSerializer(string elementName, string elementNamespace) : base(elementName, elementNamespace)
        {
        }
        public void Serialize(System.Xml.XmlWriter writer, xmpuq value)
        {
            if (wfsfa != null)
            {
                writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
            }
            // value.bjupm is cast to System.Enum and written as an "Order" element.
            bmnnn.sryhk(writer, (System.Enum)value.bjupm, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", fjewt.pbqxt);
            if (wfsfa != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    internal class PathSerializer : gtmwp
    {
        /// <summary>
        /// These fields hold the serializer made by the latest matching Serialize call and are
        /// reassigned on every such call.
        /// </summary>
        private xzvga indexedFieldSerializer;
        private bkkia extendedFieldSerializer;
        private mcamu fieldSerializer;
        public static PathSerializer GetSerializer(string elementName, string elementNamespace)
        {
            PathSerializer serializer = qxixe.pkjiu<PathSerializer>(elementNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new PathSerializer(elementName, elementNamespace);
                qxixe.vsqbl(serializer);
            }
            return serializer;
        }
        public PathSerializer(string elementName, string elementNamespace) : base(elementName, elementNamespace)
        {
        }
        public void Serialize(System.Xml.XmlWriter writer, hhodv value)
        {
            if (wfsfa != null)
            {
                writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
            }
            // When acknc is null, nothing is written inside the wrapper, and with a null wfsfa
            // nothing is written at all.
            if (value.acknc != null)
            {
                // The exact type is compared, so an instance of a subclass matches none of the
                // three branches and writes nothing.
                if (value.acknc.GetType() == typeof(pvuem))
                {
                    indexedFieldSerializer = xzvga.vjvsn("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldSerializer.stjcx(writer, (pvuem)(object)value.acknc);
                }
                if (value.acknc.GetType() == typeof(naqoa))
                {
                    extendedFieldSerializer = bkkia.okptc("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldSerializer.stjcx(writer, (naqoa)(object)value.acknc);
                }
                if (value.acknc.GetType() == typeof(kzmtt))
                {
                    fieldSerializer = mcamu.geuop("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldSerializer.stjcx(writer, (kzmtt)(object)value.acknc);
                }
            }
            if (wfsfa != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
