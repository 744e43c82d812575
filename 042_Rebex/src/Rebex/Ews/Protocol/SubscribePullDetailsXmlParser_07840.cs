/*
 * Fills a SubscribePullRequest. Timeout is handled here, and every other element or attribute node
 * goes to the shared subscription parser, which fills folder ids, event types, watermark and the
 * all-folders switch in the same result.
 */
using System;
using System.Xml;
using Rebex.Mail;
using Rebex.Net;

namespace Rebex.Ews.Protocol
{
	internal class SubscribePullDetailsXmlParser_07840 : ObjectXmlParser<SubscribePullRequest>
	{
		CommonSubscribeDetailsXmlParser_07990 commonParser;

		public static SubscribePullDetailsXmlParser_07840 GetInstance(string localName)
		{
			var res = ParserDispatcher.FindParser<SubscribePullDetailsXmlParser_07840>(localName);
			if (res == null) {
				res = new SubscribePullDetailsXmlParser_07840(localName);
				ParserDispatcher.RegisterParser(res);
			}
			return res;
		}

		public SubscribePullDetailsXmlParser_07840(string parser_local_name) : base(parser_local_name)
		{
			// Fetched once at construction with a null local name.
			commonParser = CommonSubscribeDetailsXmlParser_07990.GetInstance(null);
		}

		public override void Parse(XmlReader reader, SubscribePullRequest result)
		{
			if (IsSchemaVersion(reader)) {
				SkipNode(reader);
			}

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {

					switch (reader.LocalName) {
						case "Timeout":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								// Timeout is read as an integer with no Enabled flag; "30" gives
								// 30, and non-numeric text throws FormatException.
								result.timeoutProperty = Convert.ToInt32(str_value);
							}
							break;

						default:
							// The shared parser keeps reading this reader until Read reports
							// false. A Timeout that follows the first common element is therefore
							// met by its cases, not by the one here.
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
