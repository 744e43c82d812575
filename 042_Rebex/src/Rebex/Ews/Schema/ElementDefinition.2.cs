/*
 * Keeps one registered element definition per namespace and name pair, and writes each as an
 * element closed straight after it opens.
 */
namespace Rebex.Ews.Schema {
using System.Xml;

    internal class ElementDefinition : XmlNodeDefinition
    {
        public static ElementDefinition GetOrCreate( string name, string @namespace ) {
            // For name "Item" in namespace "urn:x" the lookup key is "urn:x/Item".
            var key = @namespace + "/" + name;
            var defn = DefinitionRegistry.Find<ElementDefinition>( key );
            // Only a miss creates and registers a definition, so later calls with that pair return
            // the same instance.
            if ( defn == null ) {
                defn = new ElementDefinition( name, @namespace );
                DefinitionRegistry.Register( defn );
            }
            return defn;
        }

        //-----------------------------------------------------------------------------------------
        public ElementDefinition( string name, string @namespace ) : base( name, @namespace ) {
        }

        //-----------------------------------------------------------------------------------------
        public void Write( XmlWriter writer, WriteState state ) {
            if ( LocalName != null ) {
                writer.WriteStartElement( NamespacePrefixes.GetPrefix( NamespaceUri ), LocalName, NamespaceUri );
            }

            // Same test as the start tag, so tags stay paired.
            if ( LocalName != null ) {
                writer.WriteEndElement();
            }
        }
    }
}
