using Rebex.Net;
using Rebex.Mail;
using System.Xml;
using System;

namespace xxeeh {
	/// <summary>
	/// DurationType element reader.
	/// </summary>
	internal class jxvbd : qcrqy<pheuz> {
		public jxvbd(string elementName) : base(elementName) {
		}

		/// <summary>
		/// Creates an instance of an object that can be used to deserialize XML into a pheuz object.
		/// </summary>
		/// <param name="elementName">Name of element.</param>
		/// <returns>Serializer.</returns>
		public static jxvbd yysik(string elementName) {
			// The reader is cached by element name.
			jxvbd result = ishkr.iscur<jxvbd>(elementName);
			if (result == null) {
				result = new jxvbd(elementName);
				ishkr.tznpd(result);
			}
			return result;
		}

		/// <summary>
		/// Deserializes XML.
		/// </summary>
		/// <param name="reader">XML to deserialize.</param>
		/// <param name="outputObject">Pointer to output object.</param>
		public override void mtkvd(XmlReader reader, pheuz outputObject) {
			if (gzoxv(reader)) {
				mpjoc(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					string value;
					if (localName == "StartTime") {
						if (!reader.IsEmptyElement) {
							reader.Read();
							value = reader.Value;
							// Convert.ToDateTime uses the current culture and does not keep the
							// time zone kind the way XmlConvert would, so an offset timestamp is
							// converted to local time.
							outputObject.puigz = Convert.ToDateTime(value);
						}
					} else if (localName == "EndTime") {
						// Either time may be missing, and the other one is still parsed
						// independently.
						if (!reader.IsEmptyElement) {
							reader.Read();
							value = reader.Value;
							outputObject.iumob = Convert.ToDateTime(value);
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
