/*
 * Fills a ptjta with a Value element parsed by the fdtya reader and a string array collected from
 * the Attribution children of Attributions; unmatched names fall through the switch.
 */
using System;
using System.Runtime;
using System.Linq;
using System.Xml;
using System.Collections.Generic;


#nullable enable

namespace gnyis
{
	#pragma warning disable 1591

	internal class hmxme : zfvls<ptjta>
	{
		fdtya valueReader;
		public static hmxme nqcab(string localName)
		{
			hmxme instance = ldtsy.mchvn<hmxme>(localName);
			if (instance == null)
			{
				instance = new hmxme(localName);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public hmxme(string localName)
		: base(localName)
		{
		}

		public override void sblzi(System.Xml.XmlReader reader, ptjta item)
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
							// fdtya is fetched by name each time a Value element appears, so this
							// field holds the reader used most recently.
							valueReader = fdtya.csgpj("Value");
							item.cveyi = valueReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "Value");
							break;
						case "Attributions":
							var subtree = reader.ReadSubtree();
							var c1 = (new List<string>());
							var attributionReader = subtree;
							// Only elements named Attribution are collected; any other node inside
							// the subtree is skipped by dspjo.
							while (ugqqb(attributionReader))
							{
								if (attributionReader.NodeType == XmlNodeType.Element && attributionReader.LocalName == "Attribution")
								{
									attributionReader.Read();
									var c2 = attributionReader.Value;
									c1.Add(c2);
								}
								dspjo(attributionReader);
							}
							// qzsed is always replaced, and becomes an empty array when
							// Attributions has no Attribution children.
							item.qzsed = c1.ToArray();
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
