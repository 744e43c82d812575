/*
 * Writes a field-order value as XML, optionally wrapped in an element whose name and namespace
 * come from base-class state; instances come from a lookup keyed by namespace and element name.
 */
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using Rebex;
using Rebex.Net;

namespace mtpyo
{
    internal class FieldOrderSerializer : zjonm
    {
        public static FieldOrderSerializer GetOrCreate(string elementName, string elementNamespace)
        {
            // The key joins namespace and name with a slash, so "ns" and "Order" give "ns/Order";
            // a null result means no match, so one is built and passed to trkgq.noymn.
            FieldOrderSerializer serializer = trkgq.ftknl<FieldOrderSerializer>(elementNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new FieldOrderSerializer(elementName, elementNamespace);
                trkgq.noymn(serializer);
            }
            return serializer;
        }

        public FieldOrderSerializer(string elementName, string elementNamespace) : base(elementName, elementNamespace) { }

        public void Serialize(XmlWriter writer, tyvmd fieldOrder)
        {
            if (ibhdm != null)
            {
                writer.WriteStartElement(omlvh.jyhzb(wqzpj), ibhdm, wqzpj);
            }
            kxvrb.vbquj(writer, fieldOrder.phpjn, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", ccxvr.sqair);
            // The end element is guarded by the same test as the start, so the two stay paired.
            if (ibhdm != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
