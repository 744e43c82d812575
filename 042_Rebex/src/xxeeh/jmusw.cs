using Rebex.Net;
using Rebex.Mail;
using System.Xml;
using System;

namespace xxeeh {
	/// <summary>
	/// OutOfOfficeType element reader.
	/// </summary>
	internal class jmusw : qcrqy<ofkpl> {
		/// <summary>
		/// ReplyBodyType element reader.
		/// </summary>
		private ytdyh fztow;

		/// <summary>
		/// DurationType element reader.
		/// </summary>
		private jxvbd jokam;

		public jmusw(string elementName) : base(elementName) {
		}

		/// <summary>
		/// Creates an instance of an object that can be used to deserialize XML into a ofkpl object.
		/// </summary>
		/// <param name="elementName">Name of element.</param>
		/// <returns>Serializer.</returns>
		public static jmusw zsrro(string elementName) {
			// One cached reader is kept per element name.
			jmusw result = ishkr.iscur<jmusw>(elementName);
			if (result == null) {
				result = new jmusw(elementName);
				ishkr.tznpd(result);
			}
			return result;
		}

		/// <summary>
		/// Deserializes XML.
		/// </summary>
		/// <param name="reader">XML to deserialize.</param>
		/// <param name="outputObject">Pointer to output object.</param>
		public override void mtkvd(XmlReader reader, ofkpl outputObject) {
			if (gzoxv(reader)) {
				mpjoc(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					if (localName == "ReplyBody") {
						fztow = ytdyh.eqfsa("ReplyBody");
						// ReplyBody parses its Message and lang children from an isolated subtree.
						outputObject.aguhl = fztow.psqsz(reader.ReadSubtree());
						// The outer reader is then moved past ReplyBody so that the loop continues
						// with the next sibling.
						jkkwj(reader, "ReplyBody");
					} else if (localName == "Duration") {
						jokam = jxvbd.yysik("Duration");
						// Duration is handled the same way, and the start and end times are read
						// inside it.
						outputObject.ryiwh = jokam.psqsz(reader.ReadSubtree());
						jkkwj(reader, "Duration");
					}
				}
				if (nkzhl) {
					mpjoc(reader);
				}
			} while (tlkha(reader));
		}
	}
}
