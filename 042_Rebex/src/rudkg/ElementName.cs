/*
 * Caches element names under a namespace-plus-name key and writes each one as an empty XML element
 * when rgtpb is set.
 */
using System.Xml;

namespace rudkg {
	internal class ElementName : ukeen {
		public static ElementName GetOrCreate(string name, string ns) {
			// The key joins namespace and name with a slash, e.g. "urn:x" and "item" give
			// "urn:x/item".
			var
				element = tzomv.ieqoa<ElementName>(ns + "/" + name);
			
			if (element == null) {
				element = new ElementName(name, ns);
				
				tzomv.tyysn(element);
			}
			
			return element;
		}
		
		public ElementName(string name, string ns) : base(name, ns) {
		}
		
		public void WriteTo(XmlWriter writer, gxaed context) {
			if (rgtpb != null) {
				writer.WriteStartElement(hjxpo.ggpqe(iduea), rgtpb, iduea);
			}
			
			if (rgtpb != null) {
				writer.WriteEndElement();
			}
		}
	}
}
