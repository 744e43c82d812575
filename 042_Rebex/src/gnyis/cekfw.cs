/*
 * Reads an XML element into a srqlp. A Rooms child is walked with its own subtree reader, and each
 * Room entry is parsed by ryjqh into an array on pqvef. Every other element or attribute is handed
 * to the hydjj serializer. The loop ends when kqgdt returns false.
 */
using System;
using System.Collections.Generic;
using System.Xml;
namespace gnyis
{
	internal class cekfw : zfvls<srqlp>
	{
		private hydjj baseSerializer;
		private ryjqh roomSerializer;
		public static cekfw ejcpt(string name)
		{
			cekfw instance = ldtsy.mchvn<cekfw>(name);
			if (instance == null)
			{
				instance = new cekfw(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public cekfw(string name)
			: base(name)
		{
			// Looks up or registers the hydjj instance under a null name; it handles every node
			// this class does not read itself.
			baseSerializer = hydjj.tseml(null);
		}
		public override void sblzi(XmlReader reader, srqlp target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			while (true)
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Rooms")
					{
						XmlReader roomsReader = reader.ReadSubtree();
						List<znzsr> rooms = new List<znzsr>();
						while (ugqqb(roomsReader))
						{
							if (reader.NodeType == XmlNodeType.Element && roomsReader.LocalName == "Room")
							{
								roomSerializer = ryjqh.ghpho("Room");
								rooms.Add(roomSerializer.vynbh(roomsReader.ReadSubtree()));
								fpeku(reader, "Room");
							}
							dspjo(roomsReader);
						}
						// A fresh array is assigned each time Rooms is read, so a later Rooms
						// element replaces the earlier rooms instead of adding to them.
						target.pqvef = rooms.ToArray();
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
