/*
 * Parses a response whose only handled child is a ResponseMessages element. That element is parsed
 * by ajfrf and stored in target.dndoo, and other nodes are skipped.
 */
using System.Xml;

#pragma warning disable 0162
#pragma warning disable 1591

namespace olruh
{
	internal class fddxj : zbjej<isulc>
	{
		private ajfrf responseMessagesParser;

		public static fddxj ypyyg(string name)
		{
			fddxj instance = ydzdb.hoeuw<fddxj>(name);
			if (instance == null)
			{
				instance = new fddxj(name);
				ydzdb.rfvip(instance);
			}
			return instance;
		}

		public fddxj(string name)
									: base(name)
		{
		}

		public override void wkzpt(XmlReader reader, isulc target)
		{
			if (dhxbx(reader))
			{
				egilg(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Each matching element overwrites dndoo, so if the name appears more than
					// once, the last one wins.
					if (reader.LocalName == "ResponseMessages")
					{
						responseMessagesParser = ajfrf.xnsre("ResponseMessages");
						target.dndoo = responseMessagesParser.yfujs(reader.ReadSubtree());
						thsfv(reader, "ResponseMessages");
					}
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
