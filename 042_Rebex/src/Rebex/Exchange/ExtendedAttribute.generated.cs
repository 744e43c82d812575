/*
 * Writes an ExtendedAttributeType as an element holding a Name child followed by a Value child,
 * both in the Exchange types namespace. Get caches instances per namespace and element name.
 */
using System.Xml;


namespace Rebex.Exchange {
	internal class ExtendedAttribute : XmlElementWriter<ExtendedAttributeType> {

		public ExtendedAttribute (string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}

		public static new ExtendedAttribute Get (string elementName, string xmlNamespace) {
			ExtendedAttribute obj = ObjectCache.Get<ExtendedAttribute>(xmlNamespace + "/" + elementName);
			if (obj == null) {
				obj = new ExtendedAttribute(elementName, xmlNamespace);
				ObjectCache.Add (obj);
			}
			return obj;
		}

		public override void Write (XmlWriter writer, ExtendedAttributeType value) {
			// A null ElementName suppresses the enclosing tag, leaving just the two child
			// elements.
			if (ElementName != null) writer.WriteStartElement (Globals.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			ValueWriter.WriteValue (writer, value.Name, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.Value, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			if (ElementName != null) writer.WriteEndElement ();
		}
	}
}
