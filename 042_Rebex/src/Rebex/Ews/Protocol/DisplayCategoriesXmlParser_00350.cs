/*
 * Fills a TimeWindow object from XML, walking the reader from its current node. The TimeWindow
 * element itself is parsed over a sub-reader by a duration parser. MergedFreeBusyIntervalInMinutes
 * and RequestedView come from the text after their start tags, and each sets an Enabled flag.
 */
using System;
using System.Xml;
using Rebex.Mail;
using Rebex.Net;

namespace Rebex.Ews.Protocol
{
	internal class DisplayCategoriesXmlParser_00350 : ObjectXmlParser<TimeWindow>
	{
		DurationXmlParser_02230 durationItemParser;

		public static DisplayCategoriesXmlParser_00350 GetInstance(string localName)
		{
			var res = ParserDispatcher.FindParser<DisplayCategoriesXmlParser_00350>(localName);
			if (res == null) {
				res = new DisplayCategoriesXmlParser_00350(localName);
				ParserDispatcher.RegisterParser(res);
			}
			return res;
		}

		public DisplayCategoriesXmlParser_00350(string parser_local_name) : base(parser_local_name)
		{
		}

		public override void Parse(XmlReader reader, TimeWindow result)
		{
			if (IsSchemaVersion(reader)) {
				SkipNode(reader);
			}

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {

					switch (reader.LocalName) {
						case "TimeWindow":
							// Fetched with the name TimeWindow on each match; the field keeps only
							// the latest instance.
							durationItemParser = DurationXmlParser_02230.GetInstance("TimeWindow");
							result.timeWindowProperty = durationItemParser.Parse(reader.ReadSubtree());
							SkipNode(reader, "TimeWindow");
							break;

						case "MergedFreeBusyIntervalInMinutes":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								// Whole minutes in the current culture's integer format: "30"
								// gives 30, while "30.5" throws FormatException before the flag is
								// set.
								result.mergedFreeBusyIntervalInMinutesProperty = Convert.ToInt32(str_value);
								result.mergedFreeBusyIntervalInMinutesPropertyEnabled = true;
							}
							break;

						case "RequestedView":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								result.requestedViewProperty = FreeBusyViewTypeExtensions.ParseXml(str_value);
								result.requestedViewPropertyEnabled = true;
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
