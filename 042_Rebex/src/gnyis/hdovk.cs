namespace gnyis;

using System;
using System.Xml;

#nullable enable
internal class hdovk : zfvls<nneur>
{
	public static hdovk nqlfz(string name) {
		hdovk instance = ldtsy.mchvn<hdovk>(name);

		if (instance == null) {
			instance = new hdovk(name);
			ldtsy.pqxye(instance);
		}

		return instance;
	}

	public hdovk(string name) : base(name) {
	}

	public override void sblzi(XmlReader reader, nneur target) {
		if (qlyhz(reader)) {
			dspjo(reader);
		}

		do {
			if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
				string localName = reader.LocalName;

				switch (localName) {
				case "MajorVersion":
					// The flag tells a zero value apart from an absent element. MajorVersion 0
					// gives wijff 0 with dhtbv true, while a missing MajorVersion leaves dhtbv
					// untouched.
					target.wijff = reader.ReadContentAsInt();
					target.dhtbv = true;
					break;
				case "MinorVersion":
					target.ctwlk = reader.ReadContentAsInt();
					target.rtnol = true;
					break;
				case "MajorBuildNumber":
					target.uizdd = reader.ReadContentAsInt();
					target.zgmqj = true;
					break;
				case "MinorBuildNumber":
					target.cohsm = reader.ReadContentAsInt();
					target.njejf = true;
					break;
				case "Version":
					// Version sets no flag, unlike the four integer parts above.
					target.uhoja = reader.ReadContentAsString();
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
