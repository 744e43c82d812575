/*
 * Fills a GroupMember from XML. Group and User are each parsed over a sub-reader by their identity
 * parsers. The Boolean and date fields come from the text after their start tags and set matching
 * Enabled flags, and JoinedBy is kept as a raw string.
 */
using System;
using System.Xml;
using Rebex.Mail;
using Rebex.Net;

namespace Rebex.Ews.Protocol
{
	internal class MembershipXmlParser_00670 : ObjectXmlParser<GroupMember>
	{
		GroupIdentityXmlParser_00662 groupItemParser;
		UserIdentityXmlParser_00661 userItemParser;

		public static MembershipXmlParser_00670 GetInstance(string localName)
		{
			var res = ParserDispatcher.FindParser<MembershipXmlParser_00670>(localName);
			if (res == null) {
				res = new MembershipXmlParser_00670(localName);
				ParserDispatcher.RegisterParser(res);
			}
			return res;
		}

		public MembershipXmlParser_00670(string parser_local_name) : base(parser_local_name)
		{
		}

		public override void Parse(XmlReader reader, GroupMember result)
		{
			if (IsSchemaVersion(reader)) {
				SkipNode(reader);
			}

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {

					switch (reader.LocalName) {
						case "Group":
							// The group parser delegates each node to the member-identity parser,
							// so only the shared identity fields are filled.
							groupItemParser = GroupIdentityXmlParser_00662.GetInstance("Group");
							result.groupProperty = groupItemParser.Parse(reader.ReadSubtree());
							SkipNode(reader, "Group");
							break;

						case "User":
							userItemParser = UserIdentityXmlParser_00661.GetInstance("User");
							result.userProperty = userItemParser.Parse(reader.ReadSubtree());
							SkipNode(reader, "User");
							break;

						case "IsMember":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								// Convert.ToBoolean takes True or False in any case; "1" throws
								// FormatException, leaving the Enabled flag as it was.
								result.isMemberProperty = Convert.ToBoolean(str_value);
								result.isMemberPropertyEnabled = true;
							}
							break;

						case "JoinDate":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								// Parsed with the current culture's date rules; text it cannot
								// read throws FormatException before the flag is set.
								result.joinDateProperty = Convert.ToDateTime(str_value);
								result.joinDatePropertyEnabled = true;
							}
							break;

						case "IsPin":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								// Same Boolean rules as IsMember.
								result.isPinProperty = Convert.ToBoolean(str_value);
								result.isPinPropertyEnabled = true;
							}
							break;

						case "JoinedBy":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								result.joinedByProperty = str_value;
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
