/*
 * Fills a zdkgs from two child elements. Value is handed as a subtree to the eeywh reader obtained
 * under the name Value. The Attribution children of Attributions become a string array. Names
 * matching neither case are passed over by the switch.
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

	internal class agtjj : zfvls<zdkgs>
	{
		eeywh valueReader;
		public static agtjj kuwrd(string localName)
		{
			agtjj instance = ldtsy.mchvn<agtjj>(localName);
			if (instance == null)
			{
				instance = new agtjj(localName);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public agtjj(string localName)
		: base(localName)
		{
		}

		public override void sblzi(System.Xml.XmlReader reader, zdkgs item)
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
							valueReader = eeywh.ajknb("Value");
							item.ihrrn = valueReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "Value");
							break;
						case "Attributions":
							var subtree = reader.ReadSubtree();
							var c1 = (new List<string>());
							var attributionReader = subtree;
							// The walk stays inside the Attributions subtree. For
							// <Attribution>a</Attribution><Attribution>b</Attribution> it collects
							// a then b, because each element is read by moving onto its content.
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
							// With no Attribution children the field becomes an empty array rather
							// than null.
							item.ffmsq = c1.ToArray();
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
