namespace gnyis;

using System;
using System.Xml;

#nullable enable
internal class ypvug : zfvls<xnllm>
{
	ddwsh principalNameReader;
	iwist sidReader;
	phtgr primarySmtpAddressReader;
	qqdic smtpAddressReader;

	public static ypvug ynhui(string name) {
		ypvug instance = ldtsy.mchvn<ypvug>(name);

		if (instance == null) {
			instance = new ypvug(name);
			ldtsy.pqxye(instance);
		}

		return instance;
	}

	public ypvug(string name) : base(name) {
	}

	public override void sblzi(XmlReader reader, xnllm target) {
		if (qlyhz(reader)) {
			dspjo(reader);
		}

		do {
			if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
				string localName = reader.LocalName;

				// All four cases write ieyxx, so when several of these children appear, the one
				// read last decides the value.
				switch (localName) {
				case "PrincipalName":
					// Each case fetches its reader by element name, passes the subtree to vynbh,
					// and then calls fpeku with that same name.
					principalNameReader = ddwsh.tqxsx("PrincipalName");
					target.ieyxx = principalNameReader.vynbh(reader.ReadSubtree());
					fpeku(reader, "PrincipalName");
					break;
				case "SID":
					sidReader = iwist.solpu("SID");
					target.ieyxx = sidReader.vynbh(reader.ReadSubtree());
					fpeku(reader, "SID");
					break;
				case "PrimarySmtpAddress":
					primarySmtpAddressReader = phtgr.rrnsx("PrimarySmtpAddress");
					target.ieyxx = primarySmtpAddressReader.vynbh(reader.ReadSubtree());
					fpeku(reader, "PrimarySmtpAddress");
					break;
				case "SmtpAddress":
					smtpAddressReader = qqdic.tdjen("SmtpAddress");
					target.ieyxx = smtpAddressReader.vynbh(reader.ReadSubtree());
					fpeku(reader, "SmtpAddress");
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
