/*
 * Fills an OPT by handing each element or attribute node to a shared DCV, so ResponseMessages is
 * read there and other names reach ZO; HCV reads no names of its own.
 */
namespace Rebex.Exchange
{
	using System;
	using System.Xml;
	using Rebex;

	internal class HCV : RO<OPT>
	{
		private DCV baseReader;

		public HCV(string name)
			: base(name)
		{
			baseReader = DCV.SB(null);
		}

		public static HCV SB(string name)
		{
			HCV instance = FO.B<HCV>(name);
			if (instance == null)
			{
				instance = new HCV(name);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, OPT result)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					baseReader.JB(reader, result);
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
