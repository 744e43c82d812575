/*
 * Writes a value's enum field as "Format" in the Exchange Web Services types namespace, optionally
 * wrapped, reusing one serializer per namespace and element name.
 */
namespace brisalix;

internal class FormatSerializer : hwxsq
{
    public static FormatSerializer GetInstance(string elementName, string @namespace)
    {
        // The key joins namespace and element name with a slash, e.g. "ns" and "Item" give
        // "ns/Item".
        FormatSerializer serializer = taooa.wploa<FormatSerializer>(@namespace + "/" + elementName);
        if (serializer == null)
        {
            serializer = new FormatSerializer(elementName, @namespace);
            taooa.ipcex(serializer);
        }
        return serializer;
    }

    public FormatSerializer(string elementName, string @namespace)
        : base(elementName, @namespace)
    {
    }

    public void Serialize(System.Xml.XmlWriter writer, rcxnj value)
    {
        // The wrapper is written only when ncfjp is non-null; the matching check below keeps start
        // and end balanced.
        if (ncfjp != null)
        {
            writer.WriteStartElement(eiqvt.mtaps(faczi), ncfjp, faczi);
        }
        okkjw.gvqjj(writer, (System.Enum)value.etvgj, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", pdexb.dayea);
        if (ncfjp != null)
        {
            writer.WriteEndElement();
        }
    }
}
