/*
 * Reads an XML element into an lhoks. An UpdatedItemIds child is walked with a subtree reader, and
 * each ItemId entry is parsed by pdglg into dmrhc. All other elements and attributes go to the
 * hydjj serializer registered under a null name until kqgdt returns false.
 */
using System;
using System.Collections.Generic;
using System.Xml;
namespace gnyis
{
	internal class oknff : zfvls<lhoks>
	{
		private hydjj baseSerializer;
		private pdglg itemIdSerializer;
		public static oknff zyffp(string name)
		{
			oknff instance = ldtsy.mchvn<oknff>(name);
			if (instance == null)
			{
				instance = new oknff(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public oknff(string name)
			: base(name)
		{
			// The hydjj instance comes from the null-name lookup and is reused for every node not
			// named UpdatedItemIds.
			baseSerializer = hydjj.tseml(null);
		}
		public override void sblzi(XmlReader reader, lhoks target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			while (true)
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "UpdatedItemIds")
					{
						XmlReader itemIdsReader = reader.ReadSubtree();
						List<mnrru> itemIds = new List<mnrru>();
						while (ugqqb(itemIdsReader))
						{
							if (reader.NodeType == XmlNodeType.Element && itemIdsReader.LocalName == "ItemId")
							{
								// The ItemId serializer is looked up or registered by name on each
								// entry; only the last one stays in the field.
								itemIdSerializer = pdglg.gkopz("ItemId");
								itemIds.Add(itemIdSerializer.vynbh(itemIdsReader.ReadSubtree()));
								fpeku(reader, "ItemId");
							}
							dspjo(itemIdsReader);
						}
						// Each UpdatedItemIds element assigns a new array, so the last one read
						// decides dmrhc.
						target.dmrhc = itemIds.ToArray();
					}
					else
					{
						baseSerializer.sblzi(reader, target);
					}
				}
				if (rvymr)
				{
					dspjo(reader);
				}
				if (!kqgdt(reader))
				{
					break;
				}
			}
		}
	}
}
