/*
 * Fills an XGJ object by handing every element and attribute node to the JNR parser, so it reads
 * ToFolderId and FolderIds the way JNR does and passes the rest, through JNR, to MDR.
 */
namespace Rebex.Exchange {
	using System;
	using System.Xml;

	using Rebex.Microsoft.Exchange;

	internal class FNR : PA<XGJ> {
		private JNR baseParser;

		public FNR(string name) : base(name) {
			baseParser = JNR.MH(null);
		}

		public static FNR MH(string name) {
			FNR alert = AA.N<FNR>(name);

			if (alert == null) {
				alert = new FNR(name);
				AA.A(alert);
			}

			return alert;
		}

		public override void FH(XmlReader reader, XGJ target) {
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
