/*
 * Finds an element by a namespace-and-name key, creating one and passing it to pokac.ftzza if none
 * is found, and writes it as an XML element with no content.
 */
#nullable enable
#pragma warning disable
namespace kpocv
{
    internal class EmptyElementName : fvppn
    {
        public static EmptyElementName GetOrCreate(string name, string ns)
        {
            // For ns "a" and name "b" the key is "a/b".
            EmptyElementName element = pokac.bbqqi<EmptyElementName>(ns + "/" + name);
            if (element == null)
            {
                element = new EmptyElementName(name, ns);
                pokac.ftzza(element);
            }
            return element;
        }
        public EmptyElementName(string name, string ns)
                : base(name, ns)
        {
        }
        public void WriteTo(System.Xml.XmlWriter writer, jbtvk context)
        {
            // Both writes check qarpm, so a null qarpm writes nothing.
            if (qarpm != null)
            {
                writer.WriteStartElement(fvdbg.nzycz(yimww), qarpm, yimww);
            }
            if (qarpm != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
