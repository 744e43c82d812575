/*
 * Fills an EmailAddressInfo from XML; the control parser uses it for its Email element. Name,
 * Address and RoutingType are copied verbatim from the text after each start tag, with no Enabled
 * flags.
 */
using System;
using System.Xml;
using Rebex.Mail;
using Rebex.Net;

namespace Rebex.Ews.Protocol
{
	internal class EmailControlXmlParser_07920 : ObjectXmlParser<EmailAddressInfo>
	{
		public static EmailControlXmlParser_07920 GetInstance(string localName)
		{
			var res = ParserDispatcher.FindParser<EmailControlXmlParser_07920>(localName);
			if (res == null) {
				res = new EmailControlXmlParser_07920(localName);
				ParserDispatcher.RegisterParser(res);
			}
			return res;
		}

		public EmailControlXmlParser_07920(string parser_local_name) : base(parser_local_name)
		{
		}

		public override void Parse(XmlReader reader, EmailAddressInfo result)
		{
			if (IsSchemaVersion(reader)) {
				SkipNode(reader);
			}

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {

					switch (reader.LocalName) {
						case "Name":
							// An empty element keeps the previous value, while a start tag
							// directly followed by its end tag stores an empty string.
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								result.nameProperty = str_value;
							}
							break;

						case "Address":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								result.addressProperty = str_value;
							}
							break;

						case "RoutingType":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								result.routingTypeProperty = str_value;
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
