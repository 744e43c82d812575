/*
 * Keeps one shared element definition per namespace and name pair, creating and registering it on
 * first request, and writes it as an empty XML element.
 */
namespace kgduy
{
    using System.Xml;

    internal class ElementDefinition : sjswq
    {
        public static ElementDefinition Get(string elementName, string xmlNamespace)
        {
            // The lookup key joins namespace and name with a slash, so "ns" and "Item" give
            // "ns/Item".
            var element = juwix.fojfn<ElementDefinition>(xmlNamespace + "/" + elementName);
            if (element == null)
            {
                element = new ElementDefinition(elementName, xmlNamespace);
                juwix.jtdbd(element);
            }
            return element;
        }

        public ElementDefinition(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public void Write(XmlWriter writer, ccavw context)
        {
            // With gyetg null nothing is written; otherwise start and end come back to back,
            // producing an element with no content.
            if (gyetg != null)
            {
                writer.WriteStartElement(njywi.orbpb(phygo), gyetg, phygo);
            }
            if (gyetg != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
