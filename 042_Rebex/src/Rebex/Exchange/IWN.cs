/*
 * Reads a GBX holding one item id. Only an ItemId element is recognised; it is parsed by an OZ
 * reader over its subtree into D. The switch has no default, so every other node passes without
 * effect.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class IWN : Rebex.Exchange.EM<Rebex.Exchange.GBX>
	{
		private Rebex.Exchange.OZ itemIdReader;

		public IWN(string name) : base(name)
		{
		}

		public static Rebex.Exchange.IWN HC(string name)
		{
			Rebex.Exchange.IWN instance;
			instance = Rebex.Exchange.BM.A<Rebex.Exchange.IWN>(name);
			if (instance == null)
			{
				instance = new Rebex.Exchange.IWN(name);
				Rebex.Exchange.BM.V(instance);
			}
			return instance;
		}

		public override void XC(XmlReader reader, Rebex.Exchange.GBX target)
		{
			if (WC(reader))
			{
				JC(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ItemId":
							{
								itemIdReader = Rebex.Exchange.OZ.HC("ItemId");
								// If ItemId occurs more than once, each occurrence overwrites D
								// and the last one is kept.
								target.D = itemIdReader.XC(reader.ReadSubtree());
								LC(reader, "ItemId");
								break;
							}
					}
				}
				if (OC)
				{
					JC(reader);
				}
			}
			while (VC(reader));
		}
	}
}
