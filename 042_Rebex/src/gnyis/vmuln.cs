/*
 * Fills an iavar with a Value element parsed by the hwfqm reader and a string array collected from
 * the Attribution children of Attributions; other names are passed over.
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

	internal class vmuln : zfvls<iavar>
	{
		hwfqm valueReader;
		public static vmuln waemi(string localName)
		{
			vmuln instance = ldtsy.mchvn<vmuln>(localName);
			if (instance == null)
			{
				instance = new vmuln(localName);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public vmuln(string localName)
		: base(localName)
		{
		}

		public override void sblzi(System.Xml.XmlReader reader, iavar item)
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
							// hwfqm is fetched by the name Value each time, and mggor receives
							// what it builds from the subtree.
							valueReader = hwfqm.okfpf("Value");
							item.mggor = valueReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "Value");
							break;
						case "Attributions":
							var subtree = reader.ReadSubtree();
							var c1 = (new List<string>());
							var attributionReader = subtree;
							// Each Attribution element adds the text that follows its start tag;
							// other nodes in the subtree are skipped.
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
							// uacsl is replaced each time, with an empty array if there were no
							// Attribution children.
							item.uacsl = c1.ToArray();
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
