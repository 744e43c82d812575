/*
 * Copies text content into the R field of an FUJ target; nodes of any other type are passed over,
 * and of several Text nodes the last one wins.
 */
namespace Rebex.Exchange {
	using System.Xml;

	using Rebex.Microsoft.Exchange;

	internal class LNR : PA<FUJ> {

		public LNR(string name) : base(name) {
		}

		public static LNR MH(string name) {
			LNR alert = AA.N<LNR>(name);

			if (alert == null) {
				alert = new LNR(name);
				AA.A(alert);
			}

			return alert;
		}

		public override void FH(XmlReader reader, FUJ target) {
			if (CH(reader)) YH(reader);
			do {
				if (reader.NodeType == XmlNodeType.Text) target.R = reader.Value;
				if (DH) YH(reader);
			} while (NH(reader));
		}
	}
}
