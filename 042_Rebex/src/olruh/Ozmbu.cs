/*
 * Fills an mzdri target by forwarding every element or attribute node to fddxj.wkzpt, where mzdri
 * is accepted as an isulc.
 */
using System.Xml;

#pragma warning disable 0162
#pragma warning disable 1591

namespace olruh
{
	internal class ozmbu : zbjej<mzdri>
	{
		private fddxj responseParser;

		public static ozmbu axtix(string name)
		{
			ozmbu instance = ydzdb.hoeuw<ozmbu>(name);
			if (instance == null)
			{
				instance = new ozmbu(name);
				ydzdb.rfvip(instance);
			}
			return instance;
		}

		public ozmbu(string name)
									: base(name)
		{
			// Fetched a single time, with a null name, when the wrapper is built.
			responseParser = fddxj.ypyyg(null);
		}

		public override void wkzpt(XmlReader reader, mzdri target)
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
