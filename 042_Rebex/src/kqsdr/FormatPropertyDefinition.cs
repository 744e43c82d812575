/*
 * Writes an item's format enum as a Format element, and keeps one shared definition per name and
 * namespace.
 */
using System;
using System.Xml;
using Rebex;
namespace kqsdr {
	internal class FormatPropertyDefinition : yqtuf {
		public static FormatPropertyDefinition GetOrCreate(string name, string namespaceUri) {
			// The lookup key joins namespace and name with a slash, so "urn:a" and "Body" give
			// "urn:a/Body".
			FormatPropertyDefinition definition = ouohj.yicxi<FormatPropertyDefinition>(namespaceUri + "/" + name);
			if (definition == null) {
				definition = new FormatPropertyDefinition(name, namespaceUri);
				ouohj.xplzc(definition);
			}
			return definition;
		}

		public FormatPropertyDefinition(string name, string namespaceUri)
			: base(name, namespaceUri) {
		}

		public void Write(System.Xml.XmlWriter writer, pxhgo item) {
			// With bpuqr null, no wrapper element is written; this check and the closing one must
			// match to keep the XML balanced.
			if (bpuqr != null) {
				writer.WriteStartElement(gqdwy.cvqhv(spwzy), bpuqr, spwzy);
			}
			bpjid.nvhei(
				writer,
				(System.Enum)item.pfrwf,
				"Format",
				"http://schemas.microsoft.com/exchange/services/2006/types",
				djbiu.ebwtr
			);
			if (bpuqr != null) {
				writer.WriteEndElement();
			}
		}
	}
}
