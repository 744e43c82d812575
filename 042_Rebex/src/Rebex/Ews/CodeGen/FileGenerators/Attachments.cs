/*
 * Gets or creates an Attachments generator for a namespace and name, and writes an empty element
 * for it when it has an element name.
 */
using System.Xml;

namespace Rebex.Ews.CodeGen.FileGenerators
{
    class Attachments : ClassGenerator
    {
        public static Attachments Get(string name, string @namespace)
        {
            // The lookup key is namespace, a slash, then name, e.g. "ns/A"; only a miss creates
            // and registers a new item.
            Attachments attachments = ClassGenerator.FindItem<Attachments>(@namespace + "/" + name);
            if (attachments == null)
            {
                attachments = new Attachments(name, @namespace);
                ClassGenerator.AddItem(attachments);
            }
            return attachments;
        }

        public Attachments(string name, string @namespace)
            : base(name, @namespace)
        {
        }

        public void WriteConstructor(XmlWriter writer, XsdElement schemaElement)
        {
            // The start and end tags are both written only when XmlElement is set; otherwise
            // nothing is emitted.
            if (XmlElement != null)
            {
                writer.WriteStartElement(XsdElement.GetNamespacePrefix(XmlNamespace), XmlElement, XmlNamespace);
            }

            if (XmlElement != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
