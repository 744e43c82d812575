namespace xxeeh {
	/// <summary>
	/// ReplyBodyType element reader.
	/// </summary>
	internal class ytdyh : qcrqy<tbnfk> {
		public ytdyh(string elementName) : base(elementName) {
		}

		/// <summary>
		/// Creates an instance of an object that can be used to deserialize XML into a tbnfk object.
		/// </summary>
		/// <param name="elementName">Name of element.</param>
		/// <returns>Serializer.</returns>
		public static ytdyh eqfsa(string elementName) {
			// Readers are looked up and cached by element name.
			ytdyh result = ishkr.iscur<ytdyh>(elementName);
			if (result == null) {
				result = new ytdyh(elementName);
				ishkr.tznpd(result);
			}
			return result;
		}

		/// <summary>
		/// Deserializes XML.
		/// </summary>
		/// <param name="reader">XML to deserialize.</param>
		/// <param name="outputObject">Pointer to output object.</param>
		public override void mtkvd(System.Xml.XmlReader reader, tbnfk outputObject) {
			if (gzoxv(reader)) {
				mpjoc(reader);
			}
			do {
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					if (localName == "Message") {
						// An empty Message element leaves the text field unchanged.
						if (!reader.IsEmptyElement) {
							reader.Read();
							string value = reader.Value;
							outputObject.qdege = value;
						}
					} else if (localName == "lang") {
						// ReadContentAsString takes the attribute value when the reader is on an
						// attribute node.
						outputObject.oymam = reader.ReadContentAsString();
					}
				}
				if (nkzhl) {
					mpjoc(reader);
				}
			} while (tlkha(reader));
		}
	}
}
