/*
 * Writes an empty XML request element, sharing one instance per name and namespace pair through
 * GetOrCreate.
 */
using System.Xml;

namespace wvrtm
{
    internal class EmptyRequestElement : ncnvr
    {
        public static EmptyRequestElement GetOrCreate(string name, string ns)
        {
            // The lookup key joins namespace and name with a slash, so name "Foo" in namespace
            // "urn:a" gives "urn:a/Foo".
            EmptyRequestElement element = oqtuw.trnbg<EmptyRequestElement>(ns + "/" + name);
            if (element == null)
            {
                element = new EmptyRequestElement(name, ns);
                oqtuw.phrva(element);
            }
            return element;
        }
        public EmptyRequestElement(string name, string ns) : base(name, ns)
        {
        }
        public void WriteTo(XmlWriter writer, upjri value)
        {
            // With ecksa null nothing is written; otherwise the start and end calls form an empty
            // element.
            if (ecksa != null)
            {
                writer.WriteStartElement(vyxpf.hubki(ginua), ecksa, ginua);
            }
            if (ecksa != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
