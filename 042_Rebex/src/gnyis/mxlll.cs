namespace gnyis;

using System;
using System.Xml;

#nullable enable
internal class mxlll : zfvls<mpayj>
{
	public static mxlll ddnux(string name) {
		mxlll instance = ldtsy.mchvn<mxlll>(name);

		if (instance == null) {
			instance = new mxlll(name);
			ldtsy.pqxye(instance);
		}

		return instance;
	}

	public mxlll(string name) : base(name) {
	}

	public override void sblzi(XmlReader reader, mpayj target) {
		if (qlyhz(reader)) {
			dspjo(reader);
		}

		do {
			if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
				string localName = reader.LocalName;

				switch (localName) {
				}
			}

			if (reader.NodeType == XmlNodeType.Text) {
				// A new array is built for each text node, so a later text node replaces the
				// earlier value instead of adding to it.
				target.lrtod = new string[] {reader.Value};
			}

			if (rvymr) {
				dspjo(reader);
			}

		} while (kqgdt(reader));

		return;
	}
}
#nullable disable
