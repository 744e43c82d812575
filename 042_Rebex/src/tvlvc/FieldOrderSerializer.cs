/*
 * Writes an order value as XML, optionally wrapped in its own element, and shares one instance per
 * namespace-and-name key through oahkn, which GetInstance fills on first request.
 */
namespace tvlvc
{
    using System.Xml;

    internal class FieldOrderSerializer : nisbn
    {
        // Factory methods.
        public static FieldOrderSerializer GetInstance(string name, string ns)
        {
            // The lookup key is ns, a slash, then name, so name "Order" with ns "urn:a" gives
            // "urn:a/Order".
            FieldOrderSerializer http = oahkn.mawja<FieldOrderSerializer>(ns + "/" + name);
            if (http == null)
            {
                http = new FieldOrderSerializer(name, ns);
                oahkn.zwxaw(http);
            }
            return http;
        }

        // Constructor.
        public FieldOrderSerializer(string name, string ns)
            : base(name, ns)
        {
        }

        public void Serialize(System.Xml.XmlWriter writer, nzhlu value)
        {
            // When hefii is null no wrapper is written, and the same check before WriteEndElement
            // keeps start and end balanced.
            if (hefii != null)
            {
                writer.WriteStartElement(vgqtm.lccim(woyob), hefii, woyob);
            }

            qdbrt.tpfqo(writer, value.gcuad, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", prqen.uenst);

            if (hefii != null)
            {
                writer.WriteEndElement();
            }

        }
    }
}
