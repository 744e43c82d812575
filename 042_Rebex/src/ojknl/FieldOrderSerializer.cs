/*
 * Writes an order value as XML. It optionally wraps the output in an element named kzayj in
 * namespace veqot, then passes value.yloix, cast to System.Enum, to rvvks.rataw with the name
 * "Order" in the Exchange Web Services types namespace.
 */
using SerializerRegistry = ojknl.gwqmp;
namespace ojknl
{
    internal class FieldOrderSerializer : vbfwm
    {
        public static FieldOrderSerializer GetInstance(string name, string ns)
        {
            // The lookup key joins the namespace and the name with a slash, so ns "urn:t" and name
            // "Sort" give "urn:t/Sort". On null, a new instance is built and passed to
            // gwqmp.awksk.
            FieldOrderSerializer instance = gwqmp.iwrve<FieldOrderSerializer>(ns + "/" + name);
            if (instance == null)
            {
                instance = new FieldOrderSerializer(name, ns);
                gwqmp.awksk(instance);
            }
            return instance;
        }

        public FieldOrderSerializer(string name, string ns) : base(name, ns)
        {
        }

        public void Write(System.Xml.XmlWriter writer, ysrrs value)
        {
            // With a null kzayj, no wrapper is written. The end check below uses the same test, so
            // start and end elements stay paired.
            if (kzayj != null)
            {
                writer.WriteStartElement(SerializerRegistry.gksiz(veqot), kzayj, veqot);
            }
            rvvks.rataw(writer, (System.Enum)(value.yloix), "Order", "http://schemas.microsoft.com/exchange/services/2006/types", cnbem.hshbn);
            if (kzayj != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
