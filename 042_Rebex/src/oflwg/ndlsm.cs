/*
 * Gets or creates one registered instance per namespace and local name, and writes it as an empty
 * XML element.
 */
namespace oflwg {
    
    internal class ndlsm : iaxlu {


        public static ndlsm esrfg(string localName, string namespaceUri) {
            ndlsm result;
			// The lookup key joins namespace and local name with a slash, so "urn:x" and "item"
			// give "urn:x/item".
			result = jalaa.cosqh<ndlsm>(namespaceUri + "/" + localName);
            if (result == null) {
                result = new ndlsm(localName, namespaceUri);
                jalaa.iibgc(result);
            }
            return result;
        }


        public ndlsm(string localName, string namespaceUri)
            : 
                base(localName, namespaceUri) {
        }


        public void jyaid(System.Xml.XmlWriter writer, vesno context) {
            if (yxqxg != null) {
                // Prefix comes from xcmcl.boabz for the namespace lqbyb.
                writer.WriteStartElement(xcmcl.boabz(lqbyb), yxqxg, lqbyb);
            }
            
            // Same null test as above, so an end element is written only after a matching start
            // element.
            if (yxqxg != null) {
                writer.WriteEndElement();
            }
        }
    }
}
