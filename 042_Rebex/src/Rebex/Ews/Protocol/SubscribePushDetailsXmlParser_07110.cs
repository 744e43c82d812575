/*
 * Fills a SubscribePushRequest. StatusFrequency, URL and CallerData are handled here, and any
 * other element or attribute node goes to the shared subscription parser for the common fields of
 * the same result.
 */
using System;
using System.Xml;
using Rebex.Mail;
using Rebex.Net;

namespace Rebex.Ews.Protocol
{
	internal class SubscribePushDetailsXmlParser_07110 : ObjectXmlParser<SubscribePushRequest>
	{
		CommonSubscribeDetailsXmlParser_07990 commonParser;

		public static SubscribePushDetailsXmlParser_07110 GetInstance(string localName)
		{
			var res = ParserDispatcher.FindParser<SubscribePushDetailsXmlParser_07110>(localName);
			if (res == null) {
				res = new SubscribePushDetailsXmlParser_07110(localName);
				ParserDispatcher.RegisterParser(res);
			}
			return res;
		}

		public SubscribePushDetailsXmlParser_07110(string parser_local_name) : base(parser_local_name)
		{
			// Fetched once at construction with a null local name, as the pull parser does.
			commonParser = CommonSubscribeDetailsXmlParser_07990.GetInstance(null);
		}

		public override void Parse(XmlReader reader, SubscribePushRequest result)
		{
			if (IsSchemaVersion(reader)) {
				SkipNode(reader);
			}

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {

					switch (reader.LocalName) {
						case "StatusFrequency":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								// Read as an integer in the current culture with no Enabled flag;
								// empty text throws FormatException.
								result.statusFrequencyProperty = Convert.ToInt32(str_value);
							}
							break;

						case "URL":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								result.URLProperty = str_value;
							}
							break;

						case "CallerData":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								result.callerDataProperty = str_value;
							}
							break;

						default:
							// The shared parser then reads this reader on until Read reports
							// false. Push-specific elements are matched here only if they come
							// before the first element handed over.
							commonParser.Parse(reader, result);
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
