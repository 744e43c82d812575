/*
 * Caches one definition per namespace and element name, and writes an item's mfgfe value as an XML
 * element named Format in the Exchange types namespace, wrapped in an outer element when npafw is
 * set.
 */
namespace mcgel
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Security.Permissions;
    using System.Xml;

    internal class FormatPropertyDefinition : hxqqu
    {
        public static FormatPropertyDefinition GetOrCreate(string elementName, string namespaceUri)
        {
            // The cache key is the namespace URI, a slash, then the element name; on a miss a new
            // instance is registered so later calls reuse it.
            FormatPropertyDefinition installState = bjlke.kfyzj<FormatPropertyDefinition>(namespaceUri + "/" + elementName);
            if (installState == null)
            {
                installState = new FormatPropertyDefinition(elementName, namespaceUri);
                bjlke.tddxv(installState);
            }
            return installState;
        }

        public FormatPropertyDefinition(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
        }

        public void WriteFormat(XmlWriter writer, zbnep item)
        {
            // When npafw is null, Format is written with no wrapper element.
            if (this.npafw != null)
            {
                writer.WriteStartElement(zdyur.hgvvf(this.vnkjh), this.npafw, this.vnkjh);
            }
            dwilq.figoe(writer, item.mfgfe, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", jwarm.ximso);
            if (this.npafw != null)
            {
                // Guarded by the same check as the start, keeping elements balanced.
                writer.WriteEndElement();
            }
        }
    }
}
