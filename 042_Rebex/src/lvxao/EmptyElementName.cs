/*
 * Looks up a shared element-name object by namespace and local name, creating and registering it
 * on a miss, and writes it as an empty XML element.
 */
using System.Xml;
using Rebex.IO;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
namespace lvxao {
	internal class EmptyElementName : omdvo {
		public static EmptyElementName GetOrCreate(string localName, string namespaceUri) {
			// The key joins namespace and local name with a slash: "urn:x" and "a" give "urn:x/a".
			EmptyElementName name = xpast.rustw<EmptyElementName>(namespaceUri + "/" + localName);
			if (name == null) {
				name = new EmptyElementName(localName, namespaceUri);
				xpast.sqtpb(name);
			}
			return name;
		}
		public EmptyElementName(string localName, string namespaceUri) : base(localName, namespaceUri) {
		}
		public void WriteTo(XmlWriter writer, nmxmd context) {
			// When deqia is null, both the start and the end are skipped, so nothing is written.
			if (deqia != null) {
				writer.WriteStartElement(sphqa.nhaxu(ykwbj), deqia, ykwbj);
			}
			if (deqia != null) {
				writer.WriteEndElement();
			}
		}
	}
}
