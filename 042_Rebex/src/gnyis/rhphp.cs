namespace gnyis;

using System;
using System.Xml;

#nullable enable
internal class rhphp : zfvls<qrhyt>
{
	public static rhphp ytrrh(string name) {
		rhphp instance = ldtsy.mchvn<rhphp>(name);

		if (instance == null) {
			instance = new rhphp(name);
			ldtsy.pqxye(instance);
		}

		return instance;
	}

	public rhphp(string name) : base(name) {
	}

	public override void sblzi(XmlReader reader, qrhyt target) {
		if (qlyhz(reader)) {
			dspjo(reader);
		}

		do {
			if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
				string localName = reader.LocalName;

				switch (localName) {
				case "Version":
					// The content is read whole as a string first, and how that text is
					// interpreted is left to mgcif.
					string versionText = reader.ReadContentAsString();
					target.mcmcd = ypkcs.mgcif(versionText);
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
