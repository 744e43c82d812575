/*
 * Returns one shared definition per name and namespace, creating it on first request, and writes
 * an Exchange Web Services Format element, optionally wrapped.
 */
using System.Xml;
using Rebex;
using Rebex.IO;
using Rebex.Mail;
using Rebex.Security.Certificates;
using tkxsy;

namespace Rebex.Ews {
	internal class FormatElementDefinition : omxvq {
		public static FormatElementDefinition GetOrCreate(string name, string namespaceUri) {
			// The key joins namespace and name with a slash, so "urn:x" and "Body" give
			// "urn:x/Body".
			FormatElementDefinition definition = jmjuo.aqxsi<FormatElementDefinition>(namespaceUri + "/" + name);
			if (definition == null) {
				definition = new FormatElementDefinition(name, namespaceUri);
				jmjuo.wafxb(definition);
			}
			return definition;
		}

		public FormatElementDefinition(string name, string namespaceUri) : base(name, namespaceUri) {
		}

		public void WriteFormat(XmlWriter writer, byret options) {
			// With etffm null, Format is written unwrapped; the same check later keeps start and
			// end tags balanced.
			if (etffm != null) {
				writer.WriteStartElement(bdnjd.gykny(kpkkk), etffm, kpkkk);
			}
			hxjey.kvpib(writer, options.cosxl, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", fkjqw.iqdxb);
			if (etffm != null) {
				writer.WriteEndElement();
			}
		}
	}
}
