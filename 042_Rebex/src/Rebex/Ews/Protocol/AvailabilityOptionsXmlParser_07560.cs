/*
 * Fills AvailabilityOptions from XML by walking the reader node by node and matching element or
 * attribute local names. Numeric, date and enum values come from the text right after a start tag,
 * and each of them also sets its matching Enabled flag. GlobalObjectId is a plain string and has
 * no such flag. DetailedSuggestionsWindow is parsed by a separate duration parser over a
 * sub-reader, and SkipNode is then called on the outer reader with that element name.
 */
using System;
using System.Xml;
using Rebex.Mail;
using Rebex.Net;

namespace Rebex.Ews.Protocol
{
	internal class AvailabilityOptionsXmlParser_07560 : ObjectXmlParser<AvailabilityOptions>
	{
		DurationXmlParser_02230 suggestionsWindowItemParser;

		public static AvailabilityOptionsXmlParser_07560 GetInstance(string localName)
		{
			var res = ParserDispatcher.FindParser<AvailabilityOptionsXmlParser_07560>(localName);
			if (res == null) {
				res = new AvailabilityOptionsXmlParser_07560(localName);
				ParserDispatcher.RegisterParser(res);
			}
			return res;
		}

		public AvailabilityOptionsXmlParser_07560(string parser_local_name) : base(parser_local_name)
		{
		}

		public override void Parse(XmlReader reader, AvailabilityOptions result)
		{
			if (IsSchemaVersion(reader)) {
				SkipNode(reader);
			}

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {

					switch (reader.LocalName) {
						case "GoodThreshold":
							// An empty element skips the branch, so both the value and its Enabled
							// flag keep whatever they held before.
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								// Convert.ToInt32 uses the current culture: "15" gives 15 and
								// surrounding spaces are allowed. "1.5" or empty text throws
								// FormatException, and a value past Int32.MaxValue throws
								// OverflowException; in either case the Enabled flag is not set.
								result.goodThresholdProperty = Convert.ToInt32(str_value);
								result.goodThresholdPropertyEnabled = true;

							}
							break;

						case "MaximumResultsByDay":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								result.maximumResultsByDayProperty = Convert.ToInt32(str_value);
								result.maximumResultsByDayPropertyEnabled = true;
							}
							break;

						case "MaximumNonWorkHourResultsByDay":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								result.maximumNonWorkHourResultsByDayProperty = Convert.ToInt32(str_value);
								result.maximumNonWorkHourResultsByDayPropertyEnabled = true;
							}
							break;

						case "MeetingDurationInMinutes":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								result.meetingDurationInMinutesProperty = Convert.ToInt32(str_value);
								result.meetingDurationInMinutesPropertyEnabled = true;
							}
							break;

						case "MinimumSuggestionQuality":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								// SuggestionQualityExtensions.ParseXml maps the text before the
								// flag line runs, so if that call throws, the flag keeps its
								// earlier state.
								result.minimumSuggestionQualityProperty = SuggestionQualityExtensions.ParseXml(str_value);
								result.minimumSuggestionQualityPropertyEnabled = true;
							}
							break;

						case "DetailedSuggestionsWindow":
							// Reassigned on every DetailedSuggestionsWindow match; the value
							// returned by its Parse over the sub-reader becomes the property.
							suggestionsWindowItemParser = DurationXmlParser_02230.GetInstance("DetailedSuggestionsWindow");
							result.detailedSuggestionsWindowProperty = suggestionsWindowItemParser.Parse(reader.ReadSubtree());
							SkipNode(reader, "DetailedSuggestionsWindow");
							break;

						case "CurrentMeetingTime":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								// Convert.ToDateTime parses with the current culture's date rules.
								// Text it cannot read throws FormatException before the flag is
								// set.
								result.currentMeetingTimeProperty = Convert.ToDateTime(str_value);
								result.currentMeetingTimePropertyEnabled = true;
							}
							break;

						case "GlobalObjectId":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								// Stored as raw text with no Enabled flag; repeated GlobalObjectId
								// elements leave only the last non-empty value.
								result.globalObjectIdProperty = str_value;
							}
							break;

					}
				}

				if (IsSecureMode) {
					SkipNode(reader);
				}
			} while (Read(reader));
		}
	}
}
