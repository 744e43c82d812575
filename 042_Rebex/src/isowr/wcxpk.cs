/*
 * Gets or creates one shared element per name and namespace, and writes it as an empty XML
 * element.
 */
using System.Xml;
namespace isowr;

internal class wcxpk : muxni {
	public static wcxpk hquyr(string name, string namespaceUri) {
		// Elements are looked up under the key "namespace/name"; a new one is registered under
		// that key only when none exists.
		wcxpk element = yfhnt.gxscx<wcxpk>(namespaceUri + "/" + name);
		if (element == null) {
			element = new wcxpk(name, namespaceUri);
			yfhnt.vaoey(element);
		}
		return element;
	}

	public wcxpk(string name, string namespaceUri)
		: base(name, namespaceUri) {
	}

	public void maznj(XmlWriter writer, kphgo context) {
		if (bmjeo != null) {
			// The prefix is derived from the namespace, and nothing is written when bmjeo is null.
			writer.WriteStartElement(rftrk.xdadz(bsotp), bmjeo, bsotp);
		}
		if (bmjeo != null) {
			writer.WriteEndElement();
		}
	}
}
