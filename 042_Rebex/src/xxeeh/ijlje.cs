using Rebex.Net;
using Rebex.Mail;
using System.Xml;

namespace xxeeh {
	/// <summary>
	/// ResolveNamesResponseMessageType element reader.
	/// </summary>
	internal class ijlje : qcrqy<dmdmy> {
		/// <summary>
		/// ResponseMessageType element reader.
		/// </summary>
		private brpvm irswz;

		/// <summary>
		/// ResolutionSet element reader.
		/// </summary>
		private nbkkr xptfc;

		public ijlje(string elementName) : base(elementName) {
			// The shared reader is created once and fills the common response fields.
			irswz = brpvm.vtrgv(null);
		}

		/// <summary>
		/// Creates an instance of an object that can be used to deserialize XML into a dmdmy object.
		/// </summary>
		/// <param name="elementName">Name of element.</param>
		/// <returns>Serializer.</returns>
		public static ijlje agssl(string elementName) {
			// One cached reader is kept per element name.
			ijlje result = ishkr.iscur<ijlje>(elementName);
			if (result == null) {
				result = new ijlje(elementName);
				ishkr.tznpd(result);
			}
			return result;
		}

		/// <summary>
		/// Deserializes XML.
		/// </summary>
		/// <param name="reader">XML to deserialize.</param>
		/// <param name="outputObject">Pointer to output object.</param>
		public override void mtkvd(XmlReader reader, dmdmy outputObject) {
			if (gzoxv(reader)) {
				mpjoc(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					if (reader.LocalName == "ResolutionSet") {
						xptfc = nbkkr.bxjgr("ResolutionSet");
						// ResolutionSet is parsed in isolation so that its nested resolutions do
						// not reach the base reader.
						outputObject.krqet = xptfc.psqsz(reader.ReadSubtree());
						// The outer reader is then moved past the ResolutionSet end tag.
						jkkwj(reader, "ResolutionSet");
					} else {
						// Siblings such as the response code are handled by the shared reader.
						irswz.mtkvd(reader, outputObject);
					}
				}
				if (nkzhl) {
					mpjoc(reader);
				}
			} while (tlkha(reader));
		}
	}
}
