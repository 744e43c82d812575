/*
 * Copies text content into the R field of a CUJ target; only Text nodes are used, and when several
 * appear the last one read is kept.
 */
namespace Rebex.Exchange {
	using System.Xml;

	using Rebex.Microsoft.Exchange;

	internal class HNR : PA<CUJ> {

		public HNR(string name) : base(name) {
		}

		public static HNR MH(string name) {
			HNR alert = AA.N<HNR>(name);

			if (alert == null) {
				alert = new HNR(name);
				AA.A(alert);
			}

			return alert;
		}

		public override void FH(XmlReader reader, CUJ target) {
			if (CH(reader)) YH(reader);
			do {
				if (reader.NodeType == XmlNodeType.Text) target.R = reader.Value;
				if (DH) YH(reader);
			} while (NH(reader));
		}
	}
}
