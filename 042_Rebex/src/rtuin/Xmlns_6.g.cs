using System;
using System.Collections.Generic;
using System.Xml;
using rtuin.miegi;

namespace rtuin
{
	internal class fbtar : dlzjm<hzuuj>
	{
		private nphgb fallbackReader;

		new public static fbtar lsizy(string p0)
		{
			var reader = tjugs.dcvcu<fbtar>(p0);
			if (reader == null)
			{
				reader = new fbtar(p0);
				tjugs.bxkbt(reader);
			}
			return reader;
		}

		public fbtar(string elementName) : base(elementName)
		{
			this.fallbackReader = nphgb.bewki(null);
		}

		public override void pnnag(XmlReader p0, hzuuj p1)
		{
			if (this.lbfyj(p0))
			{
				this.kauyc(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					switch (p0.LocalName)
					{
						case "Properties":
						{
							var subtree = p0.ReadSubtree();
							var properties = new List<string>();
							while (this.rzhry(subtree))
							{
								if (p0.NodeType == XmlNodeType.Element)
								{
									if (subtree.LocalName == "String")
									{
										subtree.Read();
										var property = subtree.Value;
										properties.Add(property);
									}
								}
								this.kauyc(subtree);
							}
							p1.lkvkl = properties.ToArray();
							break;
						}
						case "Identity":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								var identity = p0.Value;
								p1.adqru = identity;
							}
							break;
						default:
							this.fallbackReader.bfrjh(p0, p1);
							break;
					}
				}
				if (this.tmjpg)
				{
					this.kauyc(p0);
				}
			}
			while (this.xjgse(p0));
		}
	}
}
