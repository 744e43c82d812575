/*
 * Reuses one registered element per namespace-and-name key, creating it on first request, and
 * writes it as an empty XML element.
 */
namespace ryebm {
internal class wmsqz : zhnmx {

	public static wmsqz cxubd(string name, string ns) {
		// The lookup key joins namespace and name with a slash, so namespace "a" and name "b" give
		// "a/b".
		wmsqz element = rzkcu.djmqq<wmsqz>(ns + "/" + name);
		if (element == null) {
			element = new wmsqz(name, ns);
			rzkcu.kofnn(element);
		}
		return element;
	}

	public wmsqz(string name, string ns) : base(name, ns) {
	}

	public void mrekd(System.Xml.XmlWriter writer, ucciy context) {
		if (uuadb != null) {
			// The prefix is derived from the namespace; when uuadb is null, nothing is written.
			writer.WriteStartElement(xlhnr.trxjy(xvyjy), uuadb, xvyjy);
		}
		if (uuadb != null) {
			writer.WriteEndElement();
		}
	}

} //wmsqz
} //ryebm
