/*
 * Writes an XML element with no content, keeping one shared definition per namespace and element
 * name that is looked up and registered through juwix.
 */
using System.Xml;

namespace kgduy {
    internal class EmptyElementDefinition : sjswq {
        public EmptyElementDefinition(string elementName, string xmlNamespace) : base (elementName, xmlNamespace) {
        }

        public static EmptyElementDefinition GetOrCreate(string elementName, string xmlNamespace)
        {
            // The lookup key joins namespace and name with a slash, so namespace "urn:a" and name
            // "b" give "urn:a/b".
            EmptyElementDefinition result = juwix.fojfn<EmptyElementDefinition>(xmlNamespace + "/" + elementName);
            if (result == null)
            {
                result = new EmptyElementDefinition(elementName, xmlNamespace);
                juwix.jtdbd(result);
            }
            return result;
        }
        public void Write(XmlWriter writer, lqmie context) {
            // Nothing is written when gyetg is null; otherwise start and end are written back to
            // back, leaving the element empty.
            if ((gyetg != null))
            {
                // The prefix is derived from the namespace phygo by njywi.orbpb, and gyetg is the
                // local name.
                writer.WriteStartElement(njywi.orbpb(phygo), gyetg, phygo);
            }
            if ((gyetg != null))
            {
                writer.WriteEndElement();
            }
        }
    }
}
