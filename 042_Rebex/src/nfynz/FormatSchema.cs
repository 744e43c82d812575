/*
 * Returns one schema object per namespace and name, reusing an instance found through ttmob or
 * creating and registering a new one, and writes an object's wuffn value as a Format element in
 * the Exchange types namespace, optionally inside an outer element.
 */
namespace nfynz;

using System.Xml;

internal class FormatSchema : onomh
{
    public static FormatSchema GetOrCreate(string name, string ns)
    {
        // For example, ns "urn:a" and name "b" give the key "urn:a/b".
        string key = ns + "/" + name;

        FormatSchema schema = ttmob.tflfg<FormatSchema>(key);
        if (schema == null)
        {
            schema = new FormatSchema(name, ns);

            ttmob.xaxxz(schema);
        }

        return schema;
    }

    public FormatSchema(string name, string ns) : base(name, ns)
    {

    }
    
    public void Write(
        XmlWriter writer, zyqtv obj)
    {
        // The outer element is opened and closed under the same null check on icqhm, so start and
        // end always pair.
        if (icqhm != null)
        {
            writer.WriteStartElement(avfvd.foffb(bryac), icqhm, bryac);
        }

        lblrn.qrrcl(writer, obj.wuffn, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", jqyus.nojpm);

        if (icqhm != null)
        {
            writer.WriteEndElement();
        }
    }
}
