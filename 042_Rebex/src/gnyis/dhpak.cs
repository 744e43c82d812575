/*
 * Reads an XML element into an atskc, taking only the Id child through the fdtya serializer. Other
 * names are passed over until kqgdt returns false.
 */
using System;
using System.Xml;
namespace gnyis
{
	internal class dhpak : zfvls<atskc>
	{
		private fdtya idSerializer;
		public static dhpak rqmve(string name)
		{
			dhpak instance = ldtsy.mchvn<dhpak>(name);
			if (instance == null)
			{
				instance = new dhpak(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public dhpak(string name)
			: base(name)
		{
		}
		public override void sblzi(XmlReader reader, atskc target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			while (true)
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Id")
					{
						idSerializer = fdtya.csgpj("Id");
						// The Id subtree is parsed into a new value, and a repeated Id overwrites
						// the earlier one.
						target.bzovh = idSerializer.vynbh(reader.ReadSubtree());
						fpeku(reader, "Id");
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
