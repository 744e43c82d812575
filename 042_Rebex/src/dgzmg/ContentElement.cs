/*
 * Looks up a content element by local name and namespace, creates one when the lookup returns
 * null, and writes it as an empty XML element.
 */
using dgzmg;
using System.Xml;

namespace dgzmg {
	internal class ContentElement : bhfpd {
		public static ContentElement GetOrCreate(string xmlns, string localElem) {
			// The key is the local name, a slash, then the namespace, e.g. "item/urn:a".
			var result = vkteg.djsig<ContentElement>(localElem + "/" + xmlns);
			if (result == null) {
				result = new ContentElement(xmlns, localElem);
				vkteg.sptxd(result);
			}
			return result;
		}

		public ContentElement(string xmlns, string localElem) : base(xmlns, localElem) {}

		public void WriteTo(XmlWriter xml, dahll ews) {
			// Nothing is written when nechu is null.
			if (nechu != null) xml.WriteStartElement(rgybc.riyet(deuaw), nechu, deuaw);
			if (nechu != null) xml.WriteEndElement();
		}
	}
}
