/*
 * Writes a value's enum member as a Format entry, optionally wrapped in an element, and reuses
 * serializer instances that are looked up by element name and namespace.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace elsario {
	internal class FormatAttributeSerializer : qiauz {
		public static FormatAttributeSerializer GetOrCreate(string elementName, string elementNamespace) {
			// The key is the namespace, a slash, then the name, e.g. "ns/Item"; a null result
			// builds a new serializer and registers it.
			FormatAttributeSerializer serializer = vdpxa.jsvsc<FormatAttributeSerializer>(elementNamespace + "/" + elementName);
			if (serializer == null) {
				serializer = new FormatAttributeSerializer(elementName, elementNamespace);
				vdpxa.naupd(serializer);
			}
			return serializer;
		}
		public FormatAttributeSerializer(string elementName, string elementNamespace) : base(elementName, elementNamespace) {
		}
		public void Write(System.Xml.XmlWriter writer, qxsqs value) {
			// Start and end tags share this check, so the wrapper, with local name ggjgo in
			// namespace uvcdg, is written whole or omitted.
			if (ggjgo != null) {
				writer.WriteStartElement(tdopg.avobm(uvcdg), ggjgo, uvcdg);
			}
			sgnnc.mjtjm(writer, (System.Enum)value.eecrq, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", tdwde.aywlv);
			if (ggjgo != null) {
				writer.WriteEndElement();
			}
		}
	}
}
