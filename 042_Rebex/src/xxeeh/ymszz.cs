using System.Xml;

namespace xxeeh {
	/// <summary>
	/// PhoneCallIdType element reader.
	/// </summary>
	internal class ymszz : qcrqy<pvlpx> {
		public ymszz(string elementName) : base(elementName) {
		}

		/// <summary>
		/// Creates an instance of an object that can be used to deserialize XML into a pvlpx object.
		/// </summary>
		/// <param name="elementName">Name of element.</param>
		/// <returns>Serializer.</returns>
		public static ymszz qoqsy(string elementName) {
			// One cached reader exists per element name.
			ymszz result = ishkr.iscur<ymszz>(elementName);
			if (result == null) {
				result = new ymszz(elementName);
				ishkr.tznpd(result);
			}
			return result;
		}

		/// <summary>
		/// Deserializes XML.
		/// </summary>
		/// <param name="reader">XML to deserialize.</param>
		/// <param name="outputObject">Pointer to output object.</param>
		public override void mtkvd(System.Xml.XmlReader reader, pvlpx outputObject) {
			if (gzoxv(reader)) {
				mpjoc(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					// Id is matched both as an element and as an attribute, because attribute
					// nodes are accepted by the type check.
					if (reader.LocalName == "Id") {
						// ReadContentAsString returns the attribute value or the element text and
						// advances the reader.
						outputObject.uhwrz = reader.ReadContentAsString();
					}
				}
				if (nkzhl) {
					mpjoc(reader);
				}
			} while (tlkha(reader));
		}
	}
}
