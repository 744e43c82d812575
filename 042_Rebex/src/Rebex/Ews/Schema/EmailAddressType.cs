using System.Diagnostics;
using System.Xml;

namespace Rebex.Ews.Schema {
	/// <summary>
	/// EmailAddressType
	/// </summary>
	internal class EmailAddressType : ElementTypeBase {
		/// <summary>
		///  <para>
		///  Creates a new instance of this type or retrieves an existing one if one is found in the pool.
		///  </para>
		/// </summary>
		public static EmailAddressType GetOrCreate(string elementName, string elementNamespace) {
			// The pool key is the namespace, a slash, then the name, so "urn:x" and "Email" give
			// "urn:x/Email" and repeated calls with that pair reuse the instance added below.
			EmailAddressType a = TypePool.Find<EmailAddressType>(elementNamespace + "/" + elementName);
			if (a == null) {
				a = new EmailAddressType(elementName, elementNamespace);
				TypePool.Add(a);
			}
			return a;
		}
		/// <summary>
		///  <para>
		///  Initializes a new instance of this type of XML element and sets its namespace and its name.
		///  </para>
		/// </summary>
		[System.Diagnostics.DebuggerStepThroughAttribute()]
		public EmailAddressType(string elementName, string elementNamespace)
			: base(elementName, elementNamespace) {
		}
		/// <summary>
		///  <para>
		///  Serializes an instance of EmailAddressType to an XML element.
		///  </para>
		/// </summary>
		public void Serialize(System.Xml.XmlWriter writer, SerializationContext context) {
			// A null name writes nothing; otherwise an empty element is written.
			if (ElementName != null) {
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}
			// Same test as the start tag, so the end tag is written only when a start tag was.
			if (ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
