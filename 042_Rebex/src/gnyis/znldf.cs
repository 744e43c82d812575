/*
 * Fills a kvuzr from a Mailbox element parsed as a subtree by fdtya, an Id converted through
 * valff.fkcqy and a ChangeKey kept as read; every other element or attribute goes to an ihzzx
 * reader obtained with a null name.
 */
using System;
using System.Runtime;
using System.Xml;


#nullable enable

namespace gnyis
{
	#pragma warning disable 1591

	internal class znldf : zfvls<kvuzr>
	{
		ihzzx entityReader;
		fdtya mailboxReader;
		public static znldf byhdd(string localName)
		{
			znldf instance = ldtsy.mchvn<znldf>(localName);
			if (instance == null)
			{
				instance = new znldf(localName);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public znldf(string localName)
		: base(localName)
		{
			entityReader = ihzzx.aymoz(null);
		}

		public override void sblzi(System.Xml.XmlReader reader, kvuzr item)
		{
			if (qlyhz(reader))
				dspjo(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Mailbox":
							// The fdtya reader is fetched by the name Mailbox each time, and
							// ReadSubtree bounds it to that element.
							mailboxReader = fdtya.csgpj("Mailbox");
							item.ksdnc = mailboxReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "Mailbox");
							break;
						case "Id":
							var c1 = reader.ReadContentAsString();
							// Only Id passes through valff.fkcqy before it is stored; ChangeKey is
							// kept as read.
							item.lcawv = valff.fkcqy(c1);
							break;
						case "ChangeKey":
							item.lfjjx = reader.ReadContentAsString();
							break;
						default:
							entityReader.tgrdh(reader, item);
							break;
					}
				}
				if (rvymr)
					dspjo(reader);
			}
			while (kqgdt(reader));

		}

	}
#pragma warning restore 1591
}
