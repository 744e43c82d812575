/*
 * Keeps one shared FormatElement per namespace and local name, and writes a source's value as a
 * "Format" item, wrapped in this element's own start and end tags when yxqxg is set.
 */
using System.Xml;
using oflwg;
namespace oflwg
{
    internal class FormatElement : iaxlu
    {
        public static FormatElement GetOrCreate(string localName, string namespaceUri)
        {
            // The lookup key joins namespace and name with a slash, e.g. "urn:x" and "a" give
            // "urn:x/a".
            FormatElement element = jalaa.cosqh<FormatElement>(namespaceUri + "/" + localName);
            if (element == null)
            {
                element = new FormatElement(localName, namespaceUri);
                // Registering the new instance lets later calls with the same key return it
                // instead of creating another.
                jalaa.iibgc(element);
            }

            return element;
        }

        public FormatElement(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }


        public void WriteFormat(XmlWriter writer, aghqy source)
        {
            // add Start Element
            if (this.yxqxg != null)
            {
                writer.WriteStartElement(xcmcl.boabz(this.lqbyb), this.yxqxg, this.lqbyb);
            }
                helek.jrlil(writer, source.vscaz, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", iihgv.zqmjy);

            // add End Element
            if (this.yxqxg != null)
            {
                // This runs under the same null check as the start tag, so the writer stays
                // balanced.
                writer.WriteEndElement();
            }
        }

    }
}
