/*
 * Reads a xnpiz from its Number and Type child elements, storing each element's first content text
 * as a plain string without conversion; other names are passed over.
 */
using System;
using System.Runtime;
using System.Xml;


#nullable enable

namespace gnyis
{
	#pragma warning disable 1591

	internal class eeywh : zfvls<xnpiz>
	{
		public static eeywh ajknb(string localName)
		{
			eeywh instance = ldtsy.mchvn<eeywh>(localName);
			if (instance == null)
			{
				instance = new eeywh(localName);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public eeywh(string localName)
		: base(localName)
		{
		}

		public override void sblzi(System.Xml.XmlReader reader, xnpiz item)
		{
			if (qlyhz(reader))
				dspjo(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Number":
							// For <Number/> nothing is read and zvkoj keeps its earlier value.
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c1 = reader.Value;
							item.zvkoj = c1;
							break;
						case "Type":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c2 = reader.Value;
							// Type is kept as raw text here, whereas some sibling readers convert
							// their values through a lookup.
							item.rpcfx = c2;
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
