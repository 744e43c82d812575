/*
 * Finds an element descriptor under the key namespace + "/" + name, builds one and passes it to
 * eusok.dbujf when the lookup returns null, and writes it as an empty XML element.
 */
namespace jikdl {
	internal class XmlElementInfo : lgvsz {
		public static XmlElementInfo GetOrCreate(string elementName, string xmlNamespace){
			// For example, namespace "urn:a" and name "item" give the key "urn:a/item".
			XmlElementInfo cached = eusok.cxyuh<XmlElementInfo>(xmlNamespace+"/"+elementName);
			XmlElementInfo element = cached;
			if(element == null){
				element = new XmlElementInfo(elementName, xmlNamespace);
				eusok.dbujf(element);
			}
			return element;
		}
		public XmlElementInfo(string elementName, string xmlNamespace):base(elementName, xmlNamespace){}
		public void WriteEmptyElement(System.Xml.XmlWriter writer, nprmd context){
			string localName = hktks;
			int skipStart = 0;
			// A null hktks writes neither tag, which keeps the writer's start and end tags
			// balanced.
			if(localName == null) {
				skipStart = 1;
			}
			if(skipStart == 0) {
				writer.WriteStartElement(pdbrl.gmmpk( eeufl), hktks, eeufl);
			}
			int skipEnd = 0;
			if(hktks == null) {
				skipEnd = 1;
			}
			if(skipEnd == 0) {
				// Ending right after the start with no content makes XmlWriter emit a self-closing
				// tag.
				writer.WriteEndElement();
			}
		}
	}
}
