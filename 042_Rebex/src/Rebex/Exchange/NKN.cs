/*
 * Reads the current element into an EEX: a TimeZone child is parsed by a TKN mapper into D, and
 * each WorkingPeriod child inside WorkingPeriodArray is parsed by a DKN mapper and collected, in
 * document order, into a PEX array in N.
 */
using System;
using System.Xml;
using System.Collections;

namespace Rebex.Exchange
{
	internal class NKN : EM<EEX>
	{
		private TKN timeZoneMap;
		private DKN workingPeriodMap;
		
		public NKN(string tagName) : base(tagName)
		{
		}
		
		public static NKN HC(string tagName)
		{
			NKN tmp = BM.A<NKN>(tagName);
			if (tmp == null)
			{
				tmp = new NKN(tagName);
				BM.V(tmp);
			}
			return tmp;
		}
		
		public override void XC(XmlReader reader, EEX value)
		{
			if (WC(reader))
				JC(reader);
			
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string tagName = reader.LocalName;
					switch (tagName)
					{
						case "TimeZone":
							timeZoneMap = TKN.HC("TimeZone");
							value.D = timeZoneMap.XC(reader.ReadSubtree());
							LC(reader, "TimeZone");
							break;
						case "WorkingPeriodArray":
							XmlReader periods = reader.ReadSubtree();
							ArrayList items = new ArrayList();
							while (AC(periods))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (periods.LocalName)
									{
										case "WorkingPeriod":
											workingPeriodMap = DKN.HC("WorkingPeriod");
											items.Add(workingPeriodMap.XC(periods.ReadSubtree()));
											LC(reader, "WorkingPeriod");
											break;
									}
								}
								JC(periods);
							}
							// Other children are skipped; an array with no WorkingPeriod children
							// gives a zero-length array rather than null, replacing any earlier N.
							value.N = (PEX[]) items.ToArray(typeof (PEX));
							break;
					}
				}
				if (OC)
					JC(reader);
			} while (VC(reader));
		}
	}
}
