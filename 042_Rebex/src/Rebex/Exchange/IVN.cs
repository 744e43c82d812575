/*
 * Reads a SuggestionDayResult element into a CEX: Date is parsed with Convert.ToDateTime into D,
 * DayQuality is converted by JQN.D into N, and the Suggestion children of SuggestionArray are each
 * parsed by a QVN mapper and collected, in document order, into a BEX array in T.
 */
using System;
using System.Xml;
using System.Collections;

namespace Rebex.Exchange
{
	internal class IVN : EM<CEX>
	{
		private QVN suggestionMap;
		
		public IVN(string tagName) : base(tagName)
		{
		}
		
		public static IVN HC(string tagName)
		{
			IVN tmp = BM.A<IVN>(tagName);
			if (tmp == null)
			{
				tmp = new IVN(tagName);
				BM.V(tmp);
			}
			return tmp;
		}
		
		public override void XC(XmlReader reader, CEX value)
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
						case "Date":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string date = reader.Value;
								// Convert.ToDateTime parses with the current thread culture and
								// throws FormatException on text it cannot read, including the
								// empty string from a pair of empty tags.
								value.D = System.Convert.ToDateTime(date);
							}
							break;
						case "DayQuality":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string dayQuality = reader.Value;
								value.N = JQN.D(dayQuality);
							}
							break;
						case "SuggestionArray":
							XmlReader suggestions = reader.ReadSubtree();
							ArrayList items = new ArrayList();
							while (AC(suggestions))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (suggestions.LocalName)
									{
										case "Suggestion":
											suggestionMap = QVN.HC("Suggestion");
											items.Add(suggestionMap.XC(suggestions.ReadSubtree()));
											LC(reader, "Suggestion");
											break;
									}
								}
								JC(suggestions);
							}
							// Children other than Suggestion are not collected, so a
							// SuggestionArray without them yields an empty BEX array, not null.
							value.T = (BEX[]) items.ToArray(typeof (BEX));
							break;
					}
				}
				if (OC)
					JC(reader);
			} while (VC(reader));
		}
	}
}
