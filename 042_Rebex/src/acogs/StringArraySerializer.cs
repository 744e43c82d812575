/*
 * Writes a pymoj's strings to XML as String elements, optionally inside a wrapper element, reusing
 * one serializer per namespace and name.
 */
using acogs;
namespace acogs
{
    internal class StringArraySerializer : rillm<pymoj>
    {
        /// <summary>
        /// A lookup miss on namespaceUri + "/" + name creates and registers an instance for later
        /// calls.
        /// </summary>
        public static StringArraySerializer GetOrCreate(string name, string namespaceUri) { StringArraySerializer serializer = gdtsn.iyavs<StringArraySerializer>(namespaceUri + "/" + name); if (serializer == null) { serializer = new StringArraySerializer(name, namespaceUri); gdtsn.xymsv(serializer); } return serializer; }
        public StringArraySerializer(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }

        public override void fanww(System.Xml.XmlWriter writer, pymoj value)
        {
            if (udycq != null)
                writer.WriteStartElement(spibl.hnpfk(swbya), udycq, swbya);
            // Null kgeov writes no items; any wrapper still opens and closes.
            if (value.kgeov != null)
            {
                foreach (string str in value.kgeov)
                    enxvf.zsbvs(writer, str, "String", "http://schemas.microsoft.com/exchange/services/2006/types", dgfax.pbqgx);
            }
            if (udycq != null)
                writer.WriteEndElement();
        }
    }
}
