/*
 * Fetches a shared rgejr by namespace and name, creating and registering one on a miss, and writes
 * it as an element with no content.
 */
using System.Xml;

namespace efdil
{
    internal class rgejr : tfhxp
    {
        public static rgejr GetOrCreate(string name, string ns)
        {
            // The lookup key is namespace, slash, name: ns "urn:a" and name "b" give "urn:a/b".
            rgejr item = wvawi.twxcz<rgejr>(ns + "/" + name);

            if (item == null)
            {
                item = new rgejr(name, ns);
                wvawi.vfkva(item);
            }
            return item;
        }

        public rgejr(string name, string ns)
            : base(name, ns)
        {
        }

        
        public void WriteEmptyElement(XmlWriter writer, ynkzf context)
        {
            // When cfskf is null nothing is written; otherwise the start tag is closed at once, so
            // the element stays empty.
            if (cfskf != null)
            {
                writer.WriteStartElement(xloty.nfcdl(djgxr), cfskf, djgxr);
            }
            if (cfskf != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
