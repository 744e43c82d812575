/*
 * Schema elements are kept in a shared registry keyed by namespace and name: they are created and
 * registered on first request, and each can write itself as an empty XML element.
 */
namespace Rebex.Ews.Schema
{
    internal class ElementDefinition : Rebex.Ews.Schema.SchemaItem
    {
        /// <summary>
        /// The key joins namespace and local name with a slash, so later calls with the same pair
        /// get back the registered instance.
        /// </summary>
        public static Rebex.Ews.Schema.ElementDefinition GetOrCreate(string name, string ns) { Rebex.Ews.Schema.ItemRegistry.Lookup<Rebex.Ews.Schema.ElementDefinition>(ns + "/" + name); Rebex.Ews.Schema.ElementDefinition item = Rebex.Ews.Schema.ItemRegistry.Lookup<Rebex.Ews.Schema.ElementDefinition>(ns + "/" + name); if ((item == null)) { item = new Rebex.Ews.Schema.ElementDefinition(name, ns); Rebex.Ews.Schema.ItemRegistry.Register(((Rebex.Ews.Schema.SchemaItem)item)); } return item; }
        public ElementDefinition(string name, string ns) : 
                base(name, ns)
        {
        }
        /// <summary>
        /// Writes a start tag and its matching end tag with no content between them; a null local
        /// name writes nothing.
        /// </summary>
        public void WriteEmpty(System.Xml.XmlWriter writer, Rebex.Ews.Schema.SerializationContext context)
        {
            if ((this.LocalName != null))
            {
                writer.WriteStartElement(Rebex.Ews.Schema.NamespacePrefixes.GetPrefix(this.Namespace), this.LocalName, this.Namespace);
            }
            if ((this.LocalName != null))
            {
                writer.WriteEndElement();
            }
        }
    }
}
