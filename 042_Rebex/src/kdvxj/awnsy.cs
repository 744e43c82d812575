/*
 * Creates or reuses element objects keyed by namespace URI and name, and writes each one out as an
 * empty XML element.
 */
using System.Xml;

using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Mail;

namespace kdvxj
{
	internal class awnsy: gtmwp
	{
		public static awnsy gyawi(string name, string namespaceUri)
		{
			// The lookup key is the namespace URI, a slash, then the name, e.g. "urn:a/item".
			awnsy element = qxixe.pkjiu<awnsy>(namespaceUri + "/" + name);
			if(element == null) {
				element = new awnsy(name, namespaceUri);
				qxixe.vsqbl(element);
			}

			return element;
		}

		public awnsy(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public void hbreb(XmlWriter writer, gapjk context)
		{
			// When wfsfa is null nothing is written; otherwise the start and end calls with no
			// content between produce an empty element.
			if(wfsfa != null)
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);

			if(wfsfa != null)
				writer.WriteEndElement();
		}
	}
}
