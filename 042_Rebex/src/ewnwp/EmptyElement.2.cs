/*
 * Keeps one EmptyElement per namespace and name, created and stored through rlezu when the lookup
 * finds none, and writes it as an element with no content.
 */
namespace ewnwp
{
    internal class EmptyElement : ewsdx
    {
        public static EmptyElement GetOrCreate(string elementName, string xmlNamespace)
        {
            // The key is namespace, slash, name: "urn:a" and "b" give "urn:a/b".
            EmptyElement element = rlezu.oufux<EmptyElement>(xmlNamespace + "/" + elementName);
            if ((object)(element) == null)
            {
                element = new EmptyElement(elementName, xmlNamespace);
                rlezu.gxebf(element);
            }
            return element;
        }

        public EmptyElement(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public void Write(System.Xml.XmlWriter writer, sjvbs context)
        {
            string name = dflue;
            if (name != null)
            {
                writer.WriteStartElement(xfnry.siroo(oqxnw), dflue, oqxnw);
            }
            // Uses the same null check as the start tag, so both tags are written or neither.
            if (dflue != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
