namespace gnyis;

using System;
using System.Xml;

#nullable enable
internal class idhai : zfvls<ycoan>
{
	ypvug connectingSidReader;

	public static idhai htrwh(string name) {
		idhai instance = ldtsy.mchvn<idhai>(name);

		if (instance == null) {
			instance = new idhai(name);
			ldtsy.pqxye(instance);
		}

		return instance;
	}

	public idhai(string name) : base(name) {
	}

	public override void sblzi(XmlReader reader, ycoan target) {
		if (qlyhz(reader)) {
			dspjo(reader);
		}

		do {
			if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
				string localName = reader.LocalName;

				switch (localName) {
				case "ConnectingSID":
					// The ypvug instance is fetched by name on every ConnectingSID and kept in the
					// field.
					connectingSidReader = ypvug.ynhui("ConnectingSID");
					target.wheeg = connectingSidReader.vynbh(reader.ReadSubtree());
					fpeku(reader, "ConnectingSID");
					break;
				}
			}

			if (rvymr) {
				dspjo(reader);
			}

		} while (kqgdt(reader));

		return;
	}
}
#nullable disable
