/*
 * Keeps one shared element object per namespace and name, and writes it as an XML element with no
 * content.
 */
using System.Xml;
using System.Xml.XPath;
namespace yplzm {
	internal class EmptyElement : ijiyd {
		public static EmptyElement GetOrCreate(string name, string ns) {
			// The lookup key joins the namespace and name with a slash, e.g. "urn:a" and "b" give
			// "urn:a/b".
			EmptyElement element = vqeau.ztdaj<EmptyElement>(ns + "/" + name);
			if(element == null) {
				element = new EmptyElement(name, ns);
				vqeau.yvvsd(element);
			}
			return element;
		}
		public EmptyElement(string name, string ns) : base(name, ns){
		}
		public void WriteTo(System.Xml.XmlWriter writer, yvdll context) {
			// When zqjae is null, nothing is written.
			if(zqjae != null)
				writer.WriteStartElement(hfhmo.gcrgm(mwoor), zqjae, mwoor);
			if(zqjae != null)
				writer.WriteEndElement();
		}
	}
}
