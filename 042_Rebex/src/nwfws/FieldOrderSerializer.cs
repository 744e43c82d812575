/*
 * Writes the qmgai member of a clmvy value as an Order element in the Exchange types namespace,
 * optionally inside a wrapper element named by vquxm. GetSerializer returns the instance that
 * bttww.jiezc finds under the key, or builds a new one and passes it to bttww.sfszb.
 */
using qtyzn.ubsli;
using System.Xml;

namespace nwfws
{
    internal class FieldOrderSerializer : trbga
    {
        public static FieldOrderSerializer GetSerializer(string elementName, string namespaceUri)
        {
            // The key joins namespace and element name with a slash, for example "urn:x" and "Foo"
            // give "urn:x/Foo".
            FieldOrderSerializer serializer = bttww.jiezc<FieldOrderSerializer>(namespaceUri + "/" + elementName) as FieldOrderSerializer;

            if (serializer == null)
            {
                serializer = new FieldOrderSerializer(elementName, namespaceUri);
                bttww.sfszb(serializer);
            }

            return serializer;
        }

        public FieldOrderSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
        }

        public void Write(XmlWriter writer, clmvy value)
        {
            // With vquxm null no wrapper is opened, so Order lands in the writer's current
            // element; the check before WriteEndElement must agree.
            if (vquxm != null)
                writer.WriteStartElement(vjtsh.nombh(hhdza), vquxm, hhdza);

            xzief.uzcnf(writer, value.qmgai, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", uqhtf.xqnri);

            if (vquxm != null)
                writer.WriteEndElement();
        }

    }
}
