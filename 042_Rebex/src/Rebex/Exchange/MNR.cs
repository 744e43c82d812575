/*
 * Stores the value of each Text node in the R field of a DUJ target, so the last one wins and R
 * stays as it was when there is none.
 */
namespace Rebex.Exchange {
	using System.Xml;

	using Rebex.Microsoft.Exchange;

	internal class MNR : PA<DUJ> {

		public MNR(string name) : base(name) {
		}

		public static MNR MH(string name) {
			MNR alert = AA.N<MNR>(name);

			if (alert == null) {
				alert = new MNR(name);
				AA.A(alert);
			}

			return alert;
		}

		public override void FH(XmlReader reader, DUJ target) {
			if (CH(reader)) YH(reader);
			do {
				if (reader.NodeType == XmlNodeType.Text) target.R = reader.Value;
				if (DH) YH(reader);
			} while (NH(reader));
		}
	}
}
