/*
 * Fills an xniee from a meeting-suggestions response. ResponseMessage is parsed by an edwcc reader
 * over its own subtree. SuggestionDayResultArray is walked child by child, and each
 * SuggestionDayResult is parsed by SuggestionDayResultReader and collected into one sytoe array.
 * That reader in turn builds the Suggestion entries of each day, so one call here fills the whole
 * nested result. Other names are ignored.
 */
namespace alvodor {
	using System;
	using System.Xml;

	#pragma warning disable 1591 // Disable missing comment warnings


	internal class SuggestionsResponseMessageReader : loqhh<xniee>
	{
		public static SuggestionsResponseMessageReader GetInstance(string path) { SuggestionsResponseMessageReader obj = nddso.peips<SuggestionsResponseMessageReader>(path); if (obj == null) { obj = new SuggestionsResponseMessageReader(path); nddso.qovip(obj); }return obj; }

		public SuggestionsResponseMessageReader(string path) : base(path)
		{
		}

		public override void uyzam(System.Xml.XmlReader reader, xniee target)
		{
			if (qqgqu(reader)) uzcoh(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ResponseMessage":
							// The reader is fetched for the element name on each occurrence before
							// parsing.
							responseMessageReader = edwcc.xcolc("ResponseMessage");
							target.rpacw = responseMessageReader.vccpr(reader.ReadSubtree());
							uugem(reader, "ResponseMessage");
							break;
						case "SuggestionDayResultArray":
							// The subtree reader stops at the close of SuggestionDayResultArray,
							// so the loop stays within it.
							System.Xml.XmlReader dayResultsReader = reader.ReadSubtree();
							var dayResults = new System.Collections.Generic.List<sytoe>();
							while (stmtu(dayResultsReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									// Only SuggestionDayResult children are parsed; any other
									// child name is skipped by the uzcoh call after the switch.
									switch (dayResultsReader.LocalName)
									{
										case "SuggestionDayResult":
											dayResultReader = SuggestionDayResultReader.GetInstance("SuggestionDayResult");
											dayResults.Add(dayResultReader.vccpr(dayResultsReader.ReadSubtree()));
											uugem(reader, "SuggestionDayResult");
											break;
									}
								}
								// Advances the subtree reader after every child, matched or not.
								uzcoh(dayResultsReader);
							}
							// Days keep document order; an empty array element gives a zero-length
							// array.
							target.nbyog = dayResults.ToArray();
							break;
					}
				}
				if (ibdvv)
					uzcoh(reader);
			} while (ovvrv(reader));
		}

		private edwcc responseMessageReader;

		private SuggestionDayResultReader dayResultReader;
	}

}
