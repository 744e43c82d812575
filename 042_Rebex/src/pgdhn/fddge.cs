/*
 * Writes a value's vutfs member as an "Order" enumeration element in the Exchange types namespace,
 * optionally inside a wrapper element; instances are shared through a registry keyed by namespace
 * and element name.
 */
using pgdhn;

namespace pgdhn
{
    using System.Xml;

    internal class fddge : sknhi
    {
        public static fddge pvmsr(string elementName, string namespaceUri)
        {
            // The key joins namespaceUri, "/" and elementName; on a miss a new instance is created
            // and registered so later calls with the same pair reuse it.
            fddge serializer = yewjh.srbdm<fddge>($"{namespaceUri}/{elementName}");
            if (serializer == null)
            {
                serializer = new fddge(elementName, namespaceUri);
                yewjh.zuhto(serializer);
            }

            return serializer;
        }
        public fddge(string p0, string p1) : base(p0, p1)
        {
        }

        public void qdljq(XmlWriter writer, jclvc value)
        {
            // With no element name, Order is written straight into the caller's open element; the
            // matching check before WriteEndElement keeps tags balanced.
            if (this.jemxu != null)
            {
                writer.WriteStartElement(gstll.gatkg(this.xaifw), this.jemxu, this.xaifw);
            }

            // write enumeration
            qwiwl.pelyv(writer, value.vutfs, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", origg.hbjlz);

            if (this.jemxu != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
