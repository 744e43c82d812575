/*
 * Fills an OtherMailbox from XML, walking the reader from its current node and matching element or
 * attribute local names. Every recognized field except GroupType is copied as raw text with no
 * Enabled flag. GroupType is mapped through DirectoryObjectGroupTypeExtensions.ParseXml and sets
 * its flag. Unknown names are passed over, and a repeated name leaves the last non-empty value.
 */
using System;
using System.Xml;
using Rebex.Mail;
using Rebex.Net;

namespace Rebex.Ews.Protocol
{
	internal class OtherMailboxXmlParser_00340 : ObjectXmlParser<OtherMailbox>
	{

		public static OtherMailboxXmlParser_00340 GetInstance(string localName)
		{
			var res = ParserDispatcher.FindParser<OtherMailboxXmlParser_00340>(localName);
			if (res == null) {
				res = new OtherMailboxXmlParser_00340(localName);
				ParserDispatcher.RegisterParser(res);
			}
			return res;
		}

		public OtherMailboxXmlParser_00340(string parser_local_name) : base(parser_local_name)
		{
		}

		public override void Parse(XmlReader reader, OtherMailbox result)
		{
			if (IsSchemaVersion(reader)) {
				SkipNode(reader);
			}

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {

					switch (reader.LocalName) {
						case "MailboxType":
							// An empty element leaves the field unchanged. A start tag followed
							// directly by its end tag stores an empty string, since the end tag's
							// Value is empty.
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								result.mailboxTypeProperty = str_value;
							}
							break;

						case "Alias":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								result.aliasProperty = str_value;
							}
							break;

						case "DisplayName":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								result.displayNameProperty = str_value;
							}
							break;

						case "SmtpAddress":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								result.smtpAddressProperty = str_value;
							}
							break;

						case "GroupType":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								// The flag line runs only after ParseXml returns, so if that call
								// throws, the flag is left unchanged.
								result.groupTypeProperty = DirectoryObjectGroupTypeExtensions.ParseXml(str_value);
								result.groupTypePropertyEnabled = true;
							}
							break;

						case "Description":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								result.descriptionProperty = str_value;
							}
							break;

						case "Photo":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								// Photo is stored as the element's text content, unconverted.
								result.photoProperty = str_value;
							}
							break;

						case "SharePointUrl":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								// SharePointUrl, InboxUrl and CalendarUrl are stored as the text
								// appears, without conversion to a Uri.
								result.sharePointUrlProperty = str_value;
							}
							break;

						case "InboxUrl":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								result.inboxUrlProperty = str_value;
							}
							break;

						case "CalendarUrl":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								result.calendarUrlProperty = str_value;
							}
							break;

						case "DomainController":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								result.domainControllerProperty = str_value;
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
