/*
 * Reads an element into an nugyj. The NonIndexableItemStatistics wrapper is expanded into an array
 * of ufjmu items, one per NonIndexableItemStatistic child parsed by acnlv, and stored in chdwp.
 * Every other element goes to a vmnyu serializer with the same target.
 */
using System;
using System.Xml;

namespace rtuin
{
	internal class ffham : dlzjm<nugyj>
	{
		vmnyu baseSerializer;
		acnlv statisticSerializer;

		public static ffham iywhr(string elementName)
		{
			ffham instance = tjugs.dcvcu<ffham>(elementName);
			while (instance == null)
			{
				instance = new ffham(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}
		
		public ffham(string elementName)
			: base(elementName)
		{
			baseSerializer = vmnyu.akmer(null);
		}
		
		public override void pnnag(XmlReader reader, nugyj target)
		{
			if (lbfyj(reader))
				kauyc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "NonIndexableItemStatistics")
					{
						System.Xml.XmlReader subtree = reader.ReadSubtree();
						System.Collections.Generic.List<ufjmu> items = new System.Collections.Generic.List<ufjmu>();
						while (rzhry(subtree))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								if (subtree.LocalName == "NonIndexableItemStatistic")
								{
									statisticSerializer = acnlv.aazvn("NonIndexableItemStatistic");
									items.Add(statisticSerializer.wfwje(subtree.ReadSubtree()));
									bhzob(reader, "NonIndexableItemStatistic");
								}
							}
							kauyc(subtree);
						}
						// This is assigned even when no child matches, so chdwp becomes an empty
						// array rather than keeping an earlier value.
						target.chdwp = items.ToArray();
					}
					else
					{
						baseSerializer.pnnag(reader, target);
					}
				}
				if (tmjpg)
					kauyc(reader);
			}
			while (xjgse(reader));
		}
	}
}
