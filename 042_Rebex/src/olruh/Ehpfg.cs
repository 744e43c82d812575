/*
 * Passes each element or attribute node of a jwgrh target on to fddxj.wkzpt, which takes the
 * target as its isulc.
 */
using System.Xml;

#pragma warning disable 0162
#pragma warning disable 1591

namespace olruh
{
	internal class ehpfg : zbjej<jwgrh>
	{
		private fddxj responseParser;

		public static ehpfg mvpca(string name)
		{
			ehpfg instance = ydzdb.hoeuw<ehpfg>(name);
			if (instance == null)
			{
				instance = new ehpfg(name);
				ydzdb.rfvip(instance);
			}
			return instance;
		}

		public ehpfg(string name)
									: base(name)
		{
			// The fddxj parser is fetched once, at construction, with a null name.
			responseParser = fddxj.ypyyg(null);
		}

		public override void wkzpt(XmlReader reader, jwgrh target)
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
