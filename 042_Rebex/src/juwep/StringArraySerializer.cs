/*
 * Writes a kxkfs value's string list to XML as String elements in the Exchange types namespace,
 * with serializers cached by namespace and name.
 */
namespace juwep
{
    internal class StringArraySerializer : vcgnc<kxkfs>
    {
        public static StringArraySerializer GetOrCreate(string name, string ns)
        {
            // The cache key joins namespace and name with a slash, so ns "t" and name "A" look up
            // "t/A".
            StringArraySerializer instance = pzfkm.jkqwm<StringArraySerializer>((ns + "/") + name);
            if (instance == null)
            {
                instance = new StringArraySerializer(name, ns);
                pzfkm.svsks(instance);
            }
            return instance;
        }
        public StringArraySerializer(string name, string ns) :
            base(name, ns)
        {
        }
        public override void welou(System.Xml.XmlWriter writer, kxkfs value)
        {
            // The wrapper element opens only when nulir is set, and the matching check after the
            // loop closes it.
            if (nulir != null) { writer.WriteStartElement(rkyfx.eqczd(aofhb), nulir, aofhb); }
            if (value.louii != null) { foreach (string item in value.louii) { zbkrg.oofco(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", zsnug.jukez); } }
            if (nulir != null) { writer.WriteEndElement(); }
        }
    }
}
