/*
 * Fills an sytoe for one day of meeting suggestions. Date is parsed as a DateTime and DayQuality
 * is converted by lmwsg.wcovj. SuggestionArray is walked through a subtree reader, and each
 * Suggestion child is parsed by SuggestionReader and collected into one lmzup array. Other names
 * are ignored.
 */
namespace alvodor {
	using System;
	using System.Xml;

	#pragma warning disable 1591 // Disable missing comment warnings


	internal class SuggestionDayResultReader : loqhh<sytoe>
	{
		public static SuggestionDayResultReader GetInstance(string path) { SuggestionDayResultReader obj = nddso.peips<SuggestionDayResultReader>(path); if (obj == null) { obj = new SuggestionDayResultReader(path); nddso.qovip(obj); }return obj; }

		public SuggestionDayResultReader(string path) : base(path)
		{
		}

		public override void uyzam(System.Xml.XmlReader reader, sytoe target)
		{
			if (qqgqu(reader)) uzcoh(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Date":
							// A self-closed Date leaves espqc unset.
							if (reader.IsEmptyElement) break;
							reader.Read();
							string date = reader.Value;
							// Convert.ToDateTime uses the current culture's formats and throws
							// FormatException on text it cannot parse.
							target.espqc = System.Convert.ToDateTime(date);
							break;
						case "DayQuality":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string dayQuality = reader.Value;
							// The same lmwsg.wcovj conversion also parses SuggestionQuality in
							// SuggestionReader.
							target.oiwpp = lmwsg.wcovj(dayQuality);
							break;
						case "SuggestionArray":
							// The subtree reader ends at the close of SuggestionArray, so the loop
							// cannot read past it.
							System.Xml.XmlReader suggestionsReader = reader.ReadSubtree();
							var suggestions = new System.Collections.Generic.List<lmzup>();
							while (stmtu(suggestionsReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									switch (suggestionsReader.LocalName)
									{
										case "Suggestion":
											suggestionReader = SuggestionReader.GetInstance("Suggestion");
											suggestions.Add(suggestionReader.vccpr(suggestionsReader.ReadSubtree()));
											uugem(reader, "Suggestion");
											break;
									}
								}
								// Called on every pass, so children not named Suggestion are
								// stepped over.
								uzcoh(suggestionsReader);
							}
							// An empty SuggestionArray gives a zero-length array; suggestions keep
							// document order.
							target.stoah = suggestions.ToArray();
							break;
					}
				}
				if (ibdvv)
					uzcoh(reader);
			} while (ovvrv(reader));
		}

		private SuggestionReader suggestionReader;
	}

}
