/*
 * Fills a ZPT by passing each element or attribute node to a shared DCV, so a ZPT must be
 * acceptable where DCV.JB expects a PPT; CCV adds no element names of its own.
 */
namespace Rebex.Exchange
{
	using System;
	using System.Xml;
	using Rebex;

	internal class CCV : RO<ZPT>
	{
		private DCV baseReader;

		public CCV(string name)
			: base(name)
		{
			baseReader = DCV.SB(null);
		}

		public static CCV SB(string name)
		{
			CCV instance = FO.B<CCV>(name);
			if (instance == null)
			{
				instance = new CCV(name);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, ZPT result)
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
