namespace gnyis;

using System;
using System.Xml;

#nullable enable
internal class cgdem : zfvls<efgyh>
{
	lyufh timeZoneDefinitionReader;

	public static cgdem lrqcr(string name) {
		cgdem instance = ldtsy.mchvn<cgdem>(name);

		if (instance == null) {
			instance = new cgdem(name);
			ldtsy.pqxye(instance);
		}

		return instance;
	}

	public cgdem(string name) : base(name) {
	}

	public override void sblzi(XmlReader reader, efgyh target) {
		if (qlyhz(reader)) {
			dspjo(reader);
		}

		do {
			if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
				string localName = reader.LocalName;

				switch (localName) {
				case "TimeZoneDefinition":
					// The subtree is passed to vynbh first, and fpeku is called afterwards with
					// the same element name.
					timeZoneDefinitionReader = lyufh.jltar("TimeZoneDefinition");
					target.yrcfq = timeZoneDefinitionReader.vynbh(reader.ReadSubtree());
					fpeku(reader, "TimeZoneDefinition");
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
