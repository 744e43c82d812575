/*
 * Reads a PBX holding an item id and a read state. ItemId is parsed by an OZ subtree reader into
 * D, and IsRead is converted to bool in N with no presence flag. With no default case, other nodes
 * are skipped.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class SWN : Rebex.Exchange.EM<Rebex.Exchange.PBX>
	{
		private Rebex.Exchange.OZ itemIdReader;

		public SWN(string name) : base(name)
		{
		}

		public static Rebex.Exchange.SWN HC(string name)
		{
			Rebex.Exchange.SWN instance;
			instance = Rebex.Exchange.BM.A<Rebex.Exchange.SWN>(name);
			if (instance == null)
			{
				instance = new Rebex.Exchange.SWN(name);
				Rebex.Exchange.BM.V(instance);
			}
			return instance;
		}

		public override void XC(XmlReader reader, Rebex.Exchange.PBX target)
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
								// A repeated ItemId overwrites D; the last one wins.
								target.D = itemIdReader.XC(reader.ReadSubtree());
								LC(reader, "ItemId");
								break;
							}

						case "IsRead":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string isRead;
									isRead = reader.Value;
									// No flag is set, so an absent or empty IsRead leaves N at its
									// existing value.
									target.N = System.Convert.ToBoolean(isRead);
								}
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
