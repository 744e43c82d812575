/*
 * Fills a rmpyv with a Value element parsed by the fguhe reader and a string array built from the
 * Attribution children of Attributions; other names are not matched.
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

	internal class iyykw : zfvls<rmpyv>
	{
		fguhe valueReader;
		public static iyykw bibtu(string localName)
		{
			iyykw instance = ldtsy.mchvn<iyykw>(localName);
			if (instance == null)
			{
				instance = new iyykw(localName);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public iyykw(string localName)
		: base(localName)
		{
		}

		public override void sblzi(System.Xml.XmlReader reader, rmpyv item)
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
							// The fguhe reader is fetched by the name Value each time, and the
							// result it builds from the subtree is stored in hblal.
							valueReader = fguhe.xcrak("Value");
							item.hblal = valueReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "Value");
							break;
						case "Attributions":
							var subtree = reader.ReadSubtree();
							var c1 = (new List<string>());
							var attributionReader = subtree;
							// For <Attributions><Attribution>x</Attribution></Attributions> the
							// array becomes [x]; non-Attribution nodes are skipped.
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
							// An Attributions element without Attribution children yields an empty
							// array.
							item.eaisr = c1.ToArray();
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
