/*
 * Fills a CPT describing a stored configuration: UserConfigurationName is parsed by SLV into
 * result.D, ItemId by TKV into result.J, Dictionary children into a QPT array via AGV, and XmlData
 * and BinaryData are decoded from Base64 into byte arrays in result.C and result.Q. Other names
 * are ignored.
 */
namespace Rebex.Exchange
{
	using System;
	using System.Collections.Generic;
	using System.Xml;
	using Rebex;

	internal class ZGV : RO<CPT>
	{
		private SLV nameReader;
		private TKV itemIdReader;
		private AGV entryReader;

		public ZGV(string name)
			: base(name)
		{
		}

		public static ZGV SB(string name)
		{
			ZGV instance = FO.B<ZGV>(name);
			if (instance == null)
			{
				instance = new ZGV(name);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, CPT result)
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
						case "UserConfigurationName":
							nameReader = SLV.SB("UserConfigurationName");
							result.D = nameReader.JB(reader.ReadSubtree());
							QB(reader, "UserConfigurationName");
							break;

						case "ItemId":
							itemIdReader = TKV.SB("ItemId");
							result.J = itemIdReader.JB(reader.ReadSubtree());
							QB(reader, "ItemId");
							break;

						case "Dictionary":
							{
								XmlReader entries = reader.ReadSubtree();
								// Each DictionaryEntry child becomes one QPT in order; other child
								// names are skipped, and a Dictionary with no entries yields an
								// empty array.
								List<QPT> items = new List<QPT>();
								while (HB(entries))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (entries.LocalName)
										{
											case "DictionaryEntry":
												entryReader = AGV.SB("DictionaryEntry");
												items.Add(entryReader.JB(entries.ReadSubtree()));
												QB(reader, "DictionaryEntry");
												break;
										}
									}
									GB(entries);
								}
								result.L = items.ToArray();
							}
							break;

						case "XmlData":
							if (reader.IsEmptyElement)
							{
								break;
							}
							reader.Read();
							string xmlText = reader.Value;
							// Convert.FromBase64String ignores whitespace and throws
							// FormatException on other invalid text; for example "AQID" decodes to
							// the bytes 1, 2, 3. An empty element leaves result.C unchanged.
							result.C = Convert.FromBase64String(xmlText);
							break;

						case "BinaryData":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string binaryText = reader.Value;
								result.Q = Convert.FromBase64String(binaryText);
							}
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
