/*
 * Writes a MailboxSearchScopeType as a Mailbox child, a SearchScope enum child and an optional
 * ExtendedAttributes list. Each list entry becomes an ExtendedAttribute element with Name and
 * Value. The child order in Write is the order in the output.
 */
using System;
using System.Xml;


namespace Rebex.Exchange {
	internal class MailboxSearchScope : XmlElementWriter<MailboxSearchScopeType> {

		private ExtendedAttribute m_extendedAttributeType;

		public MailboxSearchScope (string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}

		public static new MailboxSearchScope Get (string elementName, string xmlNamespace) {
			MailboxSearchScope obj = ObjectCache.Get<MailboxSearchScope>(xmlNamespace + "/" + elementName);
			if (obj == null) {
				obj = new MailboxSearchScope(elementName, xmlNamespace);
				ObjectCache.Add (obj);
			}
			return obj;
		}

		public override void Write (XmlWriter writer, MailboxSearchScopeType value) {
			if (ElementName != null) writer.WriteStartElement (Globals.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			ValueWriter.WriteValue (writer, value.Mailbox, "Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			// SearchScope is always written, cast to System.Enum for ValueWriter; no Specified
			// flag guards it.
			ValueWriter.WriteValue (writer, (Enum)value.SearchScope, "SearchScope", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			// A null list writes no ExtendedAttributes element at all, while an empty list writes
			// the element with no children.
			if (value.ExtendedAttributes != null) {
				writer.WriteStartElement ("t", "ExtendedAttributes", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (ExtendedAttributeType item in value.ExtendedAttributes) {
					m_extendedAttributeType = ExtendedAttribute.Get ("ExtendedAttribute", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_extendedAttributeType.Write (writer, item);
				}
				writer.WriteEndElement ();
			}
			if (ElementName != null) writer.WriteEndElement ();
		}
	}
}
