using System.Xml;

namespace xxeeh {
	/// <summary>
	/// PhoneCallInformationType element reader.
	/// </summary>
	internal class ciptu : qcrqy<mnida> {
		public ciptu(string elementName) : base(elementName) {
		}

		/// <summary>
		/// Creates an instance of an object that can be used to deserialize XML into a mnida object.
		/// </summary>
		/// <param name="elementName">Name of element.</param>
		/// <returns>Serializer.</returns>
		public static ciptu qkavo(string elementName) {
			// Lookup and registration keep a single cached reader per element name.
			ciptu result = ishkr.iscur<ciptu>(elementName);
			if (result == null) {
				result = new ciptu(elementName);
				ishkr.tznpd(result);
			}
			return result;
		}

		/// <summary>
		/// Deserializes XML.
		/// </summary>
		/// <param name="reader">XML to deserialize.</param>
		/// <param name="outputObject">Pointer to output object.</param>
		public override void mtkvd(System.Xml.XmlReader reader, mnida outputObject) {
			if (gzoxv(reader)) {
				mpjoc(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					string value;
					if (localName == "PhoneCallState") {
						// An empty element carries no text, so the field keeps its previous value.
						if (!reader.IsEmptyElement) {
							// Read moves onto the text node, and its Value is the element content.
							reader.Read();
							value = reader.Value;
							outputObject.wjvtx = gmqzy.okbkk(value);
						}
					} else if (localName == "ConnectionFailureCause") {
						if (!reader.IsEmptyElement) {
							reader.Read();
							value = reader.Value;
							outputObject.nvsve = ocynv.seyqx(value);
						}
					} else if (localName == "SIPResponseText") {
						if (!reader.IsEmptyElement) {
							reader.Read();
							value = reader.Value;
							outputObject.jbjph = value;
						}
					} else if (localName == "SIPResponseCode") {
						if (!reader.IsEmptyElement) {
							reader.Read();
							value = reader.Value;
							// Non-numeric text makes Convert.ToInt32 throw, so a bad code aborts
							// the whole parse.
							outputObject.acjao = System.Convert.ToInt32(value);
							// This flag records that the code was present, so a real zero can be
							// told apart from an absent code.
							outputObject.rdzaq = true;
						}
					}
				}
				if (nkzhl) {
					mpjoc(reader);
				}
			} while (tlkha(reader));
		}
	}
}
