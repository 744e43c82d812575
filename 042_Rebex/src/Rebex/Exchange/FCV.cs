/*
 * Fills a KNT: DeliverMeetingRequests is converted by YVE.D into result.DT, and other names go to
 * a shared DCV, which handles ResponseMessages and hands the rest to ZO.
 */
namespace Rebex.Exchange
{
	using System;
	using System.Xml;
	using Rebex;

	internal class FCV : RO<KNT>
	{
		private DCV baseReader;

		public FCV(string name)
			: base(name)
		{
			baseReader = DCV.SB(null);
		}

		public static FCV SB(string name)
		{
			FCV instance = FO.B<FCV>(name);
			if (instance == null)
			{
				instance = new FCV(name);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, KNT result)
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
						case "DeliverMeetingRequests":
							// An empty element leaves both result.DT and its flag result.JT
							// untouched; result.JT is set only after a value was converted.
							if (reader.IsEmptyElement)
							{
								break;
							}
							reader.Read();
							string deliverText = reader.Value;
							result.DT = YVE.D(deliverText);
							result.JT = true;
							break;

						default:
							baseReader.JB(reader, result);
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
