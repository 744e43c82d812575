/*
 * Reads a suggestions response into a GEX: a ResponseMessage child is parsed by an IM mapper into
 * D, and each SuggestionDayResult inside SuggestionDayResultArray is parsed by an IVN mapper and
 * gathered, in document order, into a CEX array in N.
 */
using System;
using System.Xml;
using System.Collections;

namespace Rebex.Exchange
{
	internal class SVN : EM<GEX>
	{
		private IM responseMessageMap;
		private IVN dayResultMap;
		
		public SVN(string tagName) : base(tagName)
		{
		}
		
		public static SVN HC(string tagName)
		{
			SVN tmp = BM.A<SVN>(tagName);
			if (tmp == null)
			{
				tmp = new SVN(tagName);
				BM.V(tmp);
			}
			return tmp;
		}
		
		public override void XC(XmlReader reader, GEX value)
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
						case "ResponseMessage":
							responseMessageMap = IM.HC("ResponseMessage");
							value.D = responseMessageMap.XC(reader.ReadSubtree());
							LC(reader, "ResponseMessage");
							break;
						case "SuggestionDayResultArray":
							// The subtree reader covers only SuggestionDayResultArray; each day
							// result gets its own nested subtree, and other child names are not
							// collected.
							XmlReader dayResults = reader.ReadSubtree();
							ArrayList days = new ArrayList();
							while (AC(dayResults))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (dayResults.LocalName)
									{
										case "SuggestionDayResult":
											dayResultMap = IVN.HC("SuggestionDayResult");
											days.Add(dayResultMap.XC(dayResults.ReadSubtree()));
											LC(reader, "SuggestionDayResult");
											break;
									}
								}
								JC(dayResults);
							}
							// An array element with no SuggestionDayResult children still gives N
							// a zero-length array, not null.
							value.N = (CEX[]) days.ToArray(typeof (CEX));
							break;
					}
				}
				if (OC)
					JC(reader);
			} while (VC(reader));
		}
	}
}
