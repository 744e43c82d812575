/*
 * Fills an avcfr with a Value element parsed by the mommi reader and a string array built from the
 * Attribution children of Attributions; unmatched names fall through.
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

	internal class wxzdj : zfvls<avcfr>
	{
		mommi valueReader;
		public static wxzdj lfgsw(string localName)
		{
			wxzdj instance = ldtsy.mchvn<wxzdj>(localName);
			if (instance == null)
			{
				instance = new wxzdj(localName);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public wxzdj(string localName)
		: base(localName)
		{
		}

		public override void sblzi(System.Xml.XmlReader reader, avcfr item)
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
							// mommi is fetched by the name Value each time, and qhwxm gets its
							// result for the subtree.
							valueReader = mommi.pkqlw("Value");
							item.qhwxm = valueReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "Value");
							break;
						case "Attributions":
							var subtree = reader.ReadSubtree();
							var c1 = (new List<string>());
							var attributionReader = subtree;
							// Nodes other than Attribution elements inside the subtree are
							// skipped.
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
							// lunyg becomes an empty array when Attributions holds no Attribution
							// children.
							item.lunyg = c1.ToArray();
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
