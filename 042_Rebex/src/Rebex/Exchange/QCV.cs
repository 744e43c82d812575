/*
 * Fills an APT by passing every element or attribute node to a shared DCV, so ResponseMessages is
 * handled there and other names reach ZO; QCV adds no names of its own.
 */
namespace Rebex.Exchange
{
	using System;
	using System.Xml;
	using Rebex;

	internal class QCV : RO<APT>
	{
		private DCV baseReader;

		public QCV(string name)
			: base(name)
		{
			baseReader = DCV.SB(null);
		}

		public static QCV SB(string name)
		{
			QCV instance = FO.B<QCV>(name);
			if (instance == null)
			{
				instance = new QCV(name);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, APT result)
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
