/*
 * Element definitions are fetched from truwi by namespace and name, created and registered there
 * only when absent, and can write themselves as an empty element.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace hljlg
{
    internal class ElementDefinition : xbzuv
    {
        public static ElementDefinition GetOrCreate(string elementName, string xmlNamespace)
        {
            // The key joins namespace and name with a slash, so "urn:a" and "item" give
            // "urn:a/item".
            ElementDefinition definition = truwi.mpwss<ElementDefinition>(xmlNamespace + "/" + elementName);
            if (definition == null)
            {
                definition = new ElementDefinition(elementName, xmlNamespace);
                truwi.yaenw(definition);
            }
            return definition;
        }

        public ElementDefinition(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public void WriteEmpty(XmlWriter writer, pphma options)
        {
            string xmlNamespace = this.ipybs;
            // Both tags use the same null test on ipybs, which keeps them paired; when it is null,
            // nothing is written.
            if (xmlNamespace != null)
            {
                writer.WriteStartElement(hdfjh.wxjrt(this.hayfx), this.ipybs, this.hayfx);
            }
            if (this.ipybs != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
