/*
 * Writes a content-free XML element, sharing instances through a cache keyed by both names.
 */
using System.Xml;

namespace jcgbt
{
    internal class EmptyElementDefinition : ElementDefinition
    {
        // factory method
        public static EmptyElementDefinition GetOrCreate(string name, string qualified_name)
        {
            // The key joins the names with a slash: name "item" with qualified name "ns" gives
            // "ns/item".
            var retval = DefinitionCache.Find<EmptyElementDefinition>(qualified_name + "/" + name);
            if (retval == null)
            {
                retval = new EmptyElementDefinition(name, qualified_name);
                // Cached so later calls with the same pair reuse this instance.
                DefinitionCache.Add(retval);
            }
            return retval;
        }


        public EmptyElementDefinition(string name, string qualified_name)
            : base(name, qualified_name)
        { 
        }


        public void Write(XmlWriter writer, ContentWriter contentWriter)
        {
            if (this.LocalName != null)
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(this.Namespace), this.LocalName, this.Namespace);
            }
            // Same condition as the start tag, so a null LocalName writes nothing at all.
            if (this.LocalName != null) 
            {
                writer.WriteEndElement();
            }
        }
    }
}
