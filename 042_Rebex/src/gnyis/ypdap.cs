/*
 * Fills a jkisa with its Id value and passes every other element or attribute to an ihzzx reader
 * obtained with a null name.
 */
using System;
using System.Runtime;
using System.Xml;


#nullable enable

namespace gnyis
{
	#pragma warning disable 1591

	internal class ypdap : zfvls<jkisa>
	{
		ihzzx entityReader;
		public static ypdap siizy(string localName)
		{
			ypdap instance = ldtsy.mchvn<ypdap>(localName);
			if (instance == null)
			{
				instance = new ypdap(localName);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public ypdap(string localName)
		: base(localName)
		{
			entityReader = ihzzx.aymoz(null);
		}

		public override void sblzi(System.Xml.XmlReader reader, jkisa item)
		{
			if (qlyhz(reader))
				dspjo(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Id":
							// ReadContentAsString takes the value of the attribute the reader is
							// positioned on.
							item.jycey = reader.ReadContentAsString();
							break;
						default:
							// The item is passed on as the nurgs that tgrdh expects.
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
