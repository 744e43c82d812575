/*
 * Reads a qunyx from its Value text and from a BodyType converted through yshjj.hagbn; names not
 * listed are passed over.
 */
using System;
using System.Runtime;
using System.Xml;


#nullable enable

namespace gnyis
{
	#pragma warning disable 1591

	internal class mommi : zfvls<qunyx>
	{
		public static mommi pkqlw(string localName)
		{
			mommi instance = ldtsy.mchvn<mommi>(localName);
			if (instance == null)
			{
				instance = new mommi(localName);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public mommi(string localName)
		: base(localName)
		{
		}

		public override void sblzi(System.Xml.XmlReader reader, qunyx item)
		{
			if (qlyhz(reader))
				dspjo(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Value":
							// An empty element keeps the field's earlier value.
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c1 = reader.Value;
							item.pyihx = c1;
							break;
						case "BodyType":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c2 = reader.Value;
							// No presence flag is set for BodyType here, so pafdg alone records
							// it.
							item.pafdg = yshjj.hagbn(c2);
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
