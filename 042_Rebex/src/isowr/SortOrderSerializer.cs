/*
 * Writes a sort order value as XML: an optional wrapper element named by bmjeo, holding an Order
 * element in the Exchange types namespace that sguic.prrxp writes from value.aours.
 */
using System.Xml;

namespace isowr
{
    internal class SortOrderSerializer : muxni
    {
        // Methods
        public static SortOrderSerializer GetSerializer(string name, string namespaceUri)
        {
            // The instance is looked up under namespaceUri + "/" + name and is only created and
            // registered through yfhnt.vaoey when the lookup returns null.
            SortOrderSerializer serializer = yfhnt.gxscx<SortOrderSerializer>(namespaceUri + "/" + name);
            if (serializer == null)
            {
                serializer = new SortOrderSerializer(name, namespaceUri);
                yfhnt.vaoey(serializer);
            }
            return serializer;
        }

        // Constructors
        public SortOrderSerializer(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }

        // Methods
        public void Serialize(XmlWriter writer, djlxy value)
        {
            if (bmjeo != null) { writer.WriteStartElement(rftrk.xdadz(bsotp), bmjeo, bsotp); }
            sguic.prrxp(writer, value.aours, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", bfcmd.iespq);
            if (bmjeo != null) { writer.WriteEndElement(); }
        }
    }
}
