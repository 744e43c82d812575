namespace gnyis;

using System;
using System.Xml;

#nullable enable
internal class ddwsh : zfvls<ogivs>
{
	public static ddwsh tqxsx(string name) {
		ddwsh instance = ldtsy.mchvn<ddwsh>(name);

		if (instance == null) {
			instance = new ddwsh(name);
			ldtsy.pqxye(instance);
		}

		return instance;
	}

	public ddwsh(string name) : base(name) {
	}

	public override void sblzi(XmlReader reader, ogivs target) {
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
				// Each text node overwrites dlpgr, so when there are several text nodes only the
				// last one's value remains.
				target.dlpgr = reader.Value;
			}

			if (rvymr) {
				dspjo(reader);
			}

		} while (kqgdt(reader));

		return;
	}
}
#nullable disable
