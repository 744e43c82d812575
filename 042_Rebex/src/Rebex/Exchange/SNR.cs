/*
 * Fills a VGJ object by passing each element and attribute node to the JNR parser, which handles
 * ToFolderId and FolderIds itself and forwards the rest to MDR; this class adds no names of its
 * own.
 */
namespace Rebex.Exchange {
	using System;
	using System.Xml;

	using Rebex.Microsoft.Exchange;

	internal class SNR : PA<VGJ> {
		private JNR baseParser;

		public SNR(string name) : base(name) {
			baseParser = JNR.MH(null);
		}

		public static SNR MH(string name) {
			SNR alert = AA.N<SNR>(name);

			if (alert == null) {
				alert = new SNR(name);
				AA.A(alert);
			}

			return alert;
		}

		public override void FH(XmlReader reader, VGJ target) {
			if (CH(reader)) YH(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						default:
							baseParser.FH(reader, target);
							break;
					}
				}
				if (DH) YH(reader);
			} while (NH(reader));
		}
	}
}
