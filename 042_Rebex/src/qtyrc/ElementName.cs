/*
 * Looks up an ElementName by a key built from namespace and name, creating and registering one
 * through bdsin when absent, and writes it as an empty XML element.
 */
using System.Xml;

namespace qtyrc
{
    internal class ElementName : vxjaw
    {
        public static ElementName GetOrCreate(string name, string ns)
        {
            // For example, name "item" and ns "urn:x" give the key "urn:x/item".
            ElementName element = bdsin.czmyb<ElementName>(ns + "/" + name);
            if (element == null)
            {
                element = new ElementName(name, ns);
                bdsin.xqlqt(element);
            }
            return element;
        }

        public ElementName(string name, string ns) : base(name, ns)
        {
        }
        
        public void WriteEmpty(XmlWriter writer, lluty context)
        {
            // Nothing is written when tcmqm is null; otherwise a start element and its matching
            // end element form an empty element.
            if (tcmqm != null)
                writer.WriteStartElement(dilpg.ntkfq(qckuw), tcmqm, qckuw);
            if (tcmqm != null) writer.WriteEndElement();
        }
    }
    
}
