/*
 * Writes an element carrying a Format attribute taken from FormatOptions, reusing definitions
 * through a shared cache keyed by namespace and name.
 */
namespace Rebex.Ews.Serialization
{
    using System.Xml;

    internal class FormatElementDefinition : ElementDefinition
    {
        public static FormatElementDefinition GetOrCreate(string name, string namespaceUri)
        {
            // For name "X" and namespace "urn:a" the lookup key is "urn:a/X"; on a miss a new
            // definition is built and added to the cache.
            FormatElementDefinition a = (FormatElementDefinition) DefinitionCache.Get<FormatElementDefinition>(namespaceUri + "/" + name);
            if (a == null)
            {
                a = new FormatElementDefinition(name, namespaceUri);
                DefinitionCache.Add(a);
            }
            return a;
        }

        public FormatElementDefinition(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }

        public void Write(XmlWriter writer, FormatOptions options)
        {
            // A null local name means no wrapper element, so the attribute lands on whatever
            // element the writer already has open.
            if (this.LocalName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(this.NamespaceUri), this.LocalName, this.NamespaceUri);
            }
            XmlWriterHelper.WriteEnumAttribute(writer, options.Format, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", AttributeWriteMode.Always);
            if (this.LocalName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
