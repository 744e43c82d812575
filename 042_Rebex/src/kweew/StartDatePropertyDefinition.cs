/*
 * Supplies a definition for a StartDate property, reused through a lookup keyed by namespace and
 * name, and writes an item's value as a StartDate element in the Exchange types namespace,
 * optionally inside a wrapper element.
 */
using System.Xml;

namespace kweew
{
    internal class StartDatePropertyDefinition : eupgl
    {
        public static StartDatePropertyDefinition GetOrCreate(string name, string namespaceUri)
        {
            // The key joins namespaceUri and name with a slash, so name "Start" in "urn:x" gives
            // "urn:x/Start".
            StartDatePropertyDefinition definition = qyxrb.mdnwh<StartDatePropertyDefinition>(namespaceUri + "/" + name);
            // When the lookup finds nothing, a new definition is built and passed to qyxrb.xgswa
            // before it is returned.
            if (definition == null)
            {
                definition = new StartDatePropertyDefinition(name, namespaceUri);
                qyxrb.xgswa(definition);
            }
            return definition;
        }

        public StartDatePropertyDefinition(string name, string namespaceUri) : base(name, namespaceUri) { }

        public void WriteValue(XmlWriter writer, lsqkj item)
        {
            // The wrapper is opened only when rlgsq is set, and the matching check before
            // WriteEndElement keeps start and end elements balanced.
            if (rlgsq != null)
            {
                writer.WriteStartElement(ywnyg.dnmte(lsbmw), rlgsq, lsbmw);
            }
            eimdx.oxsvy(writer, item.tdjyt, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", ufggp.ggrko);
            if (rlgsq != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
