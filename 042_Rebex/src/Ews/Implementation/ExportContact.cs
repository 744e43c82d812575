/*
 * Looks up or caches contact items by path and filename, and writes each one into XML as an empty
 * element when it has an element name.
 */
namespace Ews.Implementation;

using System.Xml;

internal class ExportContact : NamedItem
{
    // Methods
    public static ExportContact GetOrCreate(string filename, string path)
    {
        // The lookup key joins path and filename with a slash, so path "a" and filename "b" give
        // "a/b".
        ExportContact obj = ItemCache.Find<ExportContact>(path + "/" + filename);

        if (obj == null) {
            obj = new ExportContact(filename, path);
            ItemCache.Add(obj);
        }

        return obj;
    }

    // .ctor
    public ExportContact(string filemame, string path) : base(filemame, path) { }

    public void WriteTo(XmlWriter writer, RequestContext requestContext)
    {
        if (ElementName != null) {
            writer.WriteStartElement(
                XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
        }

        // This repeats the earlier check so that an end element is written only when a matching
        // start element was.
        if (ElementName != null) {
            writer.WriteEndElement();
        }
    }
}
