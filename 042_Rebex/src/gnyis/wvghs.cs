/*
 * Fills a jogqm by parsing its ImGroup element as a subtree with the urrdc reader and handing
 * every other element or attribute to an hydjj base reader obtained with a null name at
 * construction.
 */
using System;
using System.Runtime;
using System.Xml;


#nullable enable

namespace gnyis
{
	#pragma warning disable 1591

	internal class wvghs : zfvls<jogqm>
	{
		hydjj baseReader;
		urrdc groupReader;
		public static wvghs lbdkw(string localName)
		{
			wvghs instance = ldtsy.mchvn<wvghs>(localName);
			if (instance == null)
			{
				instance = new wvghs(localName);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public wvghs(string localName)
		: base(localName)
		{
			baseReader = hydjj.tseml(null);
		}

		public override void sblzi(System.Xml.XmlReader reader, jogqm item)
		{
			if (qlyhz(reader))
				dspjo(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ImGroup":
							groupReader = urrdc.epguj("ImGroup");
							// ReadSubtree bounds the urrdc reader to the ImGroup element.
							item.uyurk = groupReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "ImGroup");
							break;
						default:
							// The item goes to the base reader as is, sharing the XmlReader
							// position with this loop.
							baseReader.sblzi(reader, item);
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
