/*
 * Fills a ywjkl with the text of its Value element and with the texts of the Attribution children
 * of Attributions; any other name is passed over, and instances come from the ldtsy
 * lookup-or-register factory.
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

	internal class cnzid : zfvls<ywjkl>
	{
		public static cnzid ktnwy(string localName)
		{
			cnzid instance = ldtsy.mchvn<cnzid>(localName);
			if (instance == null)
			{
				instance = new cnzid(localName);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public cnzid(string localName)
		: base(localName)
		{
		}

		public override void sblzi(System.Xml.XmlReader reader, ywjkl item)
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
							// An empty <Value/> leaves nmzwb untouched, while <Value></Value>
							// moves Read onto the end tag and stores an empty string.
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c1 = reader.Value;
							item.nmzwb = c1;
							break;
						case "Attributions":
							var subtree = reader.ReadSubtree();
							var c2 = (new List<string>());
							var attributionReader = subtree;
							while (ugqqb(attributionReader))
							{
								if (attributionReader.NodeType == XmlNodeType.Element && attributionReader.LocalName == "Attribution")
								{
									attributionReader.Read();
									var c3 = attributionReader.Value;
									c2.Add(c3);
								}
								dspjo(attributionReader);
							}
							// Each Attributions element replaces ledqd with a new array, so if
							// Attributions repeats, only the last list remains.
							item.ledqd = c2.ToArray();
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
