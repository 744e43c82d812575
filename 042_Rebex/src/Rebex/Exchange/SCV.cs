/*
 * Fills a WNT: ItemId goes to result.L, and other names go to a shared BCV, which takes FolderId
 * and passes the rest to MCV for Format, so one WNT can collect all three through that chain.
 */
namespace Rebex.Exchange
{
	using System;
	using System.Xml;
	using Rebex;

	internal class SCV : RO<WNT>
	{
		private BCV baseReader;

		public SCV(string name)
			: base(name)
		{
			baseReader = BCV.SB(null);
		}

		public static SCV SB(string name)
		{
			SCV instance = FO.B<SCV>(name);
			if (instance == null)
			{
				instance = new SCV(name);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, WNT result)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ItemId":
							result.L = reader.ReadContentAsString();
							break;

						default:
							baseReader.JB(reader, result);
							break;
					}
				}
				if (YB)
				{
					GB(reader);
				}
			}
			while (FB(reader));
		}
	}
}
