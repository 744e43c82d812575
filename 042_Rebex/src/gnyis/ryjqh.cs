/*
 * Reads an XML element into a znzsr by passing each element or attribute node to the dhpak
 * serializer registered under a null name; that serializer fills the Id into bzovh.
 */
using System;
using System.Xml;
namespace gnyis
{
	internal class ryjqh : zfvls<znzsr>
	{
		private dhpak baseSerializer;
		public static ryjqh ghpho(string name)
		{
			ryjqh instance = ldtsy.mchvn<ryjqh>(name);
			if (instance == null)
			{
				instance = new ryjqh(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public ryjqh(string name)
			: base(name)
		{
			// The dhpak instance comes from the null-name lookup and does all of this class's
			// field parsing.
			baseSerializer = dhpak.rqmve(null);
		}
		public override void sblzi(XmlReader reader, znzsr target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			while (true)
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					baseSerializer.sblzi(reader, target);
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
