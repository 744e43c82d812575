/*
 * Fills an EmailControl from XML, walking the reader from its current node. Email is parsed over a
 * sub-reader by the email-address parser fetched from ParserDispatcher. AttendeeType is mapped to
 * its enum, and ExcludeConflicts is read as a Boolean and flagged as set.
 */
using System;
using System.Xml;
using Rebex.Mail;
using Rebex.Net;

namespace Rebex.Ews.Protocol
{
	internal class ControlXmlParser_09960 : ObjectXmlParser<EmailControl>
	{
		EmailControlXmlParser_07920 emailItemParser;

		public static ControlXmlParser_09960 GetInstance(string localName)
		{
			var res = ParserDispatcher.FindParser<ControlXmlParser_09960>(localName);
			if (res == null) {
				res = new ControlXmlParser_09960(localName);
				ParserDispatcher.RegisterParser(res);
			}
			return res;
		}

		public ControlXmlParser_09960(string parser_local_name) : base(parser_local_name)
		{
		}

		public override void Parse(XmlReader reader, EmailControl result)
		{
			if (IsSchemaVersion(reader)) {
				SkipNode(reader);
			}

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {

					switch (reader.LocalName) {
						case "Email":
							// Refetched on each Email match; the field keeps only the latest
							// instance.
							emailItemParser = EmailControlXmlParser_07920.GetInstance("Email");
							result.emailProperty = emailItemParser.Parse(reader.ReadSubtree());
							SkipNode(reader, "Email");
							break;

						case "AttendeeType":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								result.attendeeTypeProperty = ValidateMeetingTimeTimeAttendeeTypeExtensions.ParseXml(str_value);
							}
							break;

						case "ExcludeConflicts":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								// Convert.ToBoolean accepts only True or False, in any case and
								// with surrounding spaces trimmed. "1" or "0" throws
								// FormatException, so the Enabled flag is not set.
								result.excludeConflictsProperty = Convert.ToBoolean(str_value);
								result.excludeConflictsPropertyEnabled = true;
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
