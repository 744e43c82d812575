/*
 * Fills a pjryq with two string arrays: one from the Value children of Values and one from the
 * Attribution children of Attributions. Each is read through a subtree, so the walk ends at the
 * close of its container.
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

	internal class tbmtu : zfvls<pjryq>
	{
		public static tbmtu ovuwd(string localName)
		{
			tbmtu instance = ldtsy.mchvn<tbmtu>(localName);
			if (instance == null)
			{
				instance = new tbmtu(localName);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public tbmtu(string localName)
		: base(localName)
		{
		}

		public override void sblzi(System.Xml.XmlReader reader, pjryq item)
		{
			if (qlyhz(reader))
				dspjo(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Values":
							var valuesSubtree = reader.ReadSubtree();
							var c1 = (new List<string>());
							var valueReader = valuesSubtree;
							// Non-Value nodes inside Values are skipped by dspjo without being
							// added.
							while (ugqqb(valueReader))
							{
								if (valueReader.NodeType == XmlNodeType.Element && valueReader.LocalName == "Value")
								{
									// An empty Value element adds an empty string.
									var c2 = string.Empty;
									// For <Values><Value>a</Value><Value/></Values> the array is
									// [a, empty string].
									if (!valueReader.IsEmptyElement)
									{
										valueReader.Read();
										c2 = valueReader.Value;
									}
									c1.Add(c2);
								}
								dspjo(valueReader);
							}
							// Each Values element produces a new array, replacing any earlier one.
							item.wnank = c1.ToArray();
							break;
						case "Attributions":
							var attributionsSubtree = reader.ReadSubtree();
							var c3 = (new List<string>());
							var attributionReader = attributionsSubtree;
							while (ugqqb(attributionReader))
							{
								if (attributionReader.NodeType == XmlNodeType.Element && attributionReader.LocalName == "Attribution")
								{
									// Attribution has no empty-element check, unlike Value, so it
									// always reads the node after the start tag.
									attributionReader.Read();
									var c4 = attributionReader.Value;
									c3.Add(c4);
								}
								dspjo(attributionReader);
							}
							// nvnxa is replaced even when no Attribution child exists, leaving an
							// empty array.
							item.nvnxa = c3.ToArray();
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
