/*
 * Fills a ClientAccessTokenRequest from XML, walking the reader from its current node and reading
 * the text after each recognized start tag. Id and Scope are kept as raw strings, and TokenType is
 * mapped through ClientAccessTokenTypeExtensions.ParseXml. None of the three sets an Enabled flag,
 * and unrecognized names are passed over.
 */
using System;
using System.Xml;
using Rebex.Mail;
using Rebex.Net;

namespace Rebex.Ews.Protocol
{
	internal class ClientAccessTokenXmlParser_04410 : ObjectXmlParser<ClientAccessTokenRequest>
	{
		public static ClientAccessTokenXmlParser_04410 GetInstance(string localName)
		{
			var res = ParserDispatcher.FindParser<ClientAccessTokenXmlParser_04410>(localName);
			if (res == null) {
				res = new ClientAccessTokenXmlParser_04410(localName);
				ParserDispatcher.RegisterParser(res);
			}
			return res;
		}

		public ClientAccessTokenXmlParser_04410(string parser_local_name) : base(parser_local_name)
		{
		}

		public override void Parse(XmlReader reader, ClientAccessTokenRequest result)
		{
			if (IsSchemaVersion(reader)) {
				SkipNode(reader);
			}

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {

					switch (reader.LocalName) {
						case "Id":
							// Skipping empty elements keeps the earlier value; if the same name
							// repeats, the last non-empty one wins.
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								result.idProperty = str_value;
							}
							break;

						case "TokenType":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								result.tokenTypeProperty = ClientAccessTokenTypeExtensions.ParseXml(str_value);
							}
							break;

						case "Scope":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								result.scopeProperty = str_value;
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
