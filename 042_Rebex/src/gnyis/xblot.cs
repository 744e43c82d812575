/*
 * Reads an XML element into an uddht. A RoomLists child is walked with a subtree reader, and each
 * Address entry is parsed by fdtya into an array on vpmzz. Other elements and attributes go to the
 * hydjj serializer registered under a null name until kqgdt returns false.
 */
using System;
using System.Collections.Generic;
using System.Xml;
namespace gnyis
{
	internal class xblot : zfvls<uddht>
	{
		private hydjj baseSerializer;
		private fdtya addressSerializer;
		public static xblot djyuv(string name)
		{
			xblot instance = ldtsy.mchvn<xblot>(name);
			if (instance == null)
			{
				instance = new xblot(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public xblot(string name)
			: base(name)
		{
			baseSerializer = hydjj.tseml(null);
		}
		public override void sblzi(XmlReader reader, uddht target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			while (true)
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "RoomLists")
					{
						XmlReader roomListsReader = reader.ReadSubtree();
						List<yblud> roomLists = new List<yblud>();
						while (ugqqb(roomListsReader))
						{
							if (reader.NodeType == XmlNodeType.Element && roomListsReader.LocalName == "Address")
							{
								// Address entries reuse fdtya, the same serializer type dhpak uses
								// for Id, looked up here under the name Address.
								addressSerializer = fdtya.csgpj("Address");
								roomLists.Add(addressSerializer.vynbh(roomListsReader.ReadSubtree()));
								fpeku(reader, "Address");
							}
							dspjo(roomListsReader);
						}
						// Each RoomLists element assigns a new array; a RoomLists element with no
						// Address children gives an empty array.
						target.vpmzz = roomLists.ToArray();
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
