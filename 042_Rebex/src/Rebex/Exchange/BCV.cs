/*
 * Fills a TNT by taking FolderId itself and passing every other element or attribute to a shared
 * MCV, so any Format item is read by MCV and other names are ignored.
 */
namespace Rebex.Exchange
{
	using System;
	using System.Xml;
	using Rebex;

	internal class BCV : RO<TNT>
	{
		private MCV baseReader;

		public BCV(string name)
			: base(name)
		{
			baseReader = MCV.SB(null);
		}

		public static BCV SB(string name)
		{
			BCV instance = FO.B<BCV>(name);
			if (instance == null)
			{
				instance = new BCV(name);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, TNT result)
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
						case "FolderId":
							// When the current node is an attribute, ReadContentAsString returns
							// that attribute's value.
							result.J = reader.ReadContentAsString();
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
