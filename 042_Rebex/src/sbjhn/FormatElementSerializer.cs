/*
 * Writes a value's edxvk member as a Format element in the Exchange types namespace, optionally
 * inside a wrapper element, with one cached instance per name and namespace pair.
 */
namespace sbjhn
{
    internal class FormatElementSerializer : rvruq
    {
        public static FormatElementSerializer GetOrCreate(string name, string ns)
        {
            // The cache key joins namespace and name with a slash, so "urn:a" and "Item" give
            // "urn:a/Item".
            FormatElementSerializer a = tklno.rytks<FormatElementSerializer>(ns + "/" + name);
            if (a is null)
            {
                a = new FormatElementSerializer(name, ns);
                tklno.biwsx(a);
            }

            return a;
        }

        public FormatElementSerializer(string name, string ns) : base(name, ns)
        {
        }

        public void Serialize(System.Xml.XmlWriter writer, wapdh value)
        {
            // The wrapper's start and end are both gated on wsftj being non-null, which keeps the
            // output balanced.
            if (wsftj is object)
            {
                writer.WriteStartElement(dxlgf.cytfk(sccuy), wsftj, sccuy);
            }

            svshs.ceivi(writer, value.edxvk, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", azotx.iknhj);
            if (wsftj is object)
            {
                writer.WriteEndElement();
            }
        }
    }
}
