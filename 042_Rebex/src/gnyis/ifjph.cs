/*
 * Fills a syout by parsing its ImItemList element as a subtree with the tmdjf reader and handing
 * every other element or attribute to an hydjj base reader, which is obtained with a null name
 * when this reader is constructed.
 */
using System;
using System.Runtime;
using System.Xml;


#nullable enable

namespace gnyis
{
	#pragma warning disable 1591

	internal class ifjph : zfvls<syout>
	{
		hydjj baseReader;
		tmdjf itemListReader;
		public static ifjph tcuzq(string localName)
		{
			ifjph instance = ldtsy.mchvn<ifjph>(localName);
			if (instance == null)
			{
				instance = new ifjph(localName);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public ifjph(string localName)
		: base(localName)
		{
			baseReader = hydjj.tseml(null);
		}

		public override void sblzi(System.Xml.XmlReader reader, syout item)
		{
			if (qlyhz(reader))
				dspjo(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ImItemList":
							itemListReader = tmdjf.fmoso("ImItemList");
							// ReadSubtree bounds the tmdjf reader to the ImItemList element.
							item.rfdck = itemListReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "ImItemList");
							break;
						default:
							// The same item and XmlReader go to the base reader, and this loop
							// continues from wherever that reader stops.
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
