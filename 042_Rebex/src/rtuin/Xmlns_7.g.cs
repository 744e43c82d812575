using System;
using System.Xml;
using rtuin.miegi;

namespace rtuin
{
	internal class opcck : dlzjm<ghbfz>
	{
		private nphgb fallbackReader;

		new public static opcck xqzke(string p0)
		{
			var reader = tjugs.dcvcu<opcck>(p0);
			if (reader == null)
			{
				reader = new opcck(p0);
				tjugs.bxkbt(reader);
			}
			return reader;
		}

		public opcck(string elementName) : base(elementName)
		{
			this.fallbackReader = nphgb.bewki(null);
		}

		public override void pnnag(XmlReader p0, ghbfz p1)
		{
			if (this.lbfyj(p0))
			{
				this.kauyc(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					if (p0.LocalName == "ExternalDirectoryObjectId")
					{
						if (!p0.IsEmptyElement)
						{
							p0.Read();
							var objectId = p0.Value;
							p1.biunu = objectId;
						}
					}
					else
					{
						this.fallbackReader.bfrjh(p0, p1);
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
