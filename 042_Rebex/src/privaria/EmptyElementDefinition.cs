/*
 * Keeps one shared element definition per namespace and name in a registry, and writes it as an
 * element that has no content.
 */
namespace privaria
{
    internal class EmptyElementDefinition : bgwro
    {
        public static EmptyElementDefinition GetOrCreate(string name, string namespaceUri)
        {
            // The lookup key joins the namespace and the name with a slash, so "urn:a" and "b"
            // give "urn:a/b".
            EmptyElementDefinition element = tdasu.ogado<EmptyElementDefinition>(namespaceUri + "/" + name);

            if (element == null)
            {
                element = new EmptyElementDefinition(name, namespaceUri);

                // Registering the new instance lets later calls with the same pair get this
                // instance back instead of building another.
                tdasu.gnddd(element);
            }

            return element;
        }

        public EmptyElementDefinition(string name, string namespaceUri) : base(name, namespaceUri)
        {

        }

        public void Write(global::System.Xml.XmlWriter writer, dzdkw context)
        {
            // When tacyf is null, nothing is written, and the matching check below keeps the start
            // and end tags paired.
            if (tacyf != null)
            {
                writer.WriteStartElement(kfbev.fwghd(olzto), tacyf, olzto);
            }

            if (tacyf != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
