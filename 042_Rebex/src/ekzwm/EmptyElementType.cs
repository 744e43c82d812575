using System.Xml;

namespace ekzwm {
	/// <summary>
	/// Element type without content, identified by its name and namespace.
	/// </summary>
	internal class EmptyElementType : flhhl {
		/// <summary>
		/// Returns the cached instance for the given name and namespace, creating and registering it when missing.
		/// </summary>
		public static EmptyElementType GetOrCreate(string localName, string namespaceUri) {
			// Key joins namespace and name with a slash: "urn:a" and "Item" give "urn:a/Item".
			EmptyElementType elementType = unlnv.ctsjp<EmptyElementType>(namespaceUri + "/" + localName);
			if (elementType == null) {
				elementType = new EmptyElementType(localName, namespaceUri);
				// Registered so later calls with this pair return this same instance.
				unlnv.zmwkj(elementType);
			}
			return elementType;
		}

		/// <summary>
		/// Initializes an instance of the element type.
		/// </summary>
		public EmptyElementType(string localName, string namespaceUri)
			: base(localName, namespaceUri) {
		}

		/// <summary>
		/// Serializes the object into XML to be sent to the server.
		/// </summary>
		/// <param name="writer">XMLWriter instance that is being used.</param>
		/// <param name="version">Exchange version.</param>
		public void WriteXml(System.Xml.XmlWriter writer, fbsey version) {
			// Start and end share this check, so they stay paired; nothing is written between
			// them.
			if (wwxre != null) {
				writer.WriteStartElement(tnwai.uylbc(epkmj), wwxre, epkmj);
			}

			if (wwxre != null) {
				writer.WriteEndElement();
			}
		}
	}
}
