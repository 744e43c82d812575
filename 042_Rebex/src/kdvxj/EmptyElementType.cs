/*
 * Returns one instance per "ns/name" key and writes it as an XML element with no content, skipping
 * both tags when wfsfa is null.
 */
using System.Xml;

namespace kdvxj
{
	internal class EmptyElementType : gtmwp {
		public static EmptyElementType GetOrCreate(string name, string ns) {
			EmptyElementType a = qxixe.pkjiu<EmptyElementType>(ns + "/" + name);
			{
				if (a == null) {
					a = new EmptyElementType(name, ns);
					qxixe.vsqbl(a);
				}
				return a;
			}
		}
		public EmptyElementType(string name, string ns) : base(name, ns) {
		}
		public void WriteEmpty(XmlWriter writer, dgmfy context) {
			{
				if (wfsfa != null) {
					writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
				}
				// The end tag follows the start tag directly, so the element has no content.
				if (wfsfa != null) {
					writer.WriteEndElement();
				}
			}
		}
	}
}
