/*
 * Reads a vlamk target by giving every element or attribute node to fddxj.wkzpt; vlamk is passed
 * where an isulc is expected.
 */
using System.Xml;

#pragma warning disable 0162
#pragma warning disable 1591

namespace olruh
{
	internal class fcvbl : zbjej<vlamk>
	{
		private fddxj responseParser;

		public static fcvbl nxcrk(string name)
		{
			fcvbl instance = ydzdb.hoeuw<fcvbl>(name);
			if (instance == null)
			{
				instance = new fcvbl(name);
				ydzdb.rfvip(instance);
			}
			return instance;
		}

		public fcvbl(string name)
									: base(name)
		{
			// Looked up once, with a null name, and reused for every node.
			responseParser = fddxj.ypyyg(null);
		}

		public override void wkzpt(XmlReader reader, vlamk target)
		{
			if (dhxbx(reader))
			{
				egilg(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					responseParser.wkzpt(reader, target);
				}
				if (kbqdb)
				{
					egilg(reader);
				}
			}
			while (clyfc(reader));
		}
	}
}
