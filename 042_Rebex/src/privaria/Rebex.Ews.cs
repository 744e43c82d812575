/*
 * Looks up or creates and registers one definition per namespace and local name, and writes it as
 * an element with nothing inside.
 */
namespace privaria {
    internal class EmptyElementDefinition : bgwro {
        public static EmptyElementDefinition GetOrCreate(string localName, string namespaceUri) {
            // The key joins namespace and local name with a slash, so "urn:a" and "Item" give
            // "urn:a/Item".
            EmptyElementDefinition @as = tdasu.ogado<EmptyElementDefinition>(namespaceUri + "/" + localName);
            if (@as == null) {
                @as = new EmptyElementDefinition(localName, namespaceUri);
                // Registering the new instance lets later calls with the same key return it.
                tdasu.gnddd(@as);
            }
            return @as;
        }


        public EmptyElementDefinition(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }

        public void WriteTo(System.Xml.XmlWriter writer, nddwl context) {
            // When tacyf is null, nothing is written at all.
            if (tacyf != null) {
                writer.WriteStartElement(kfbev.fwghd(olzto), tacyf, olzto);
            }
            
            if (tacyf != null) {
                writer.WriteEndElement();
            }
        }


    }
}
