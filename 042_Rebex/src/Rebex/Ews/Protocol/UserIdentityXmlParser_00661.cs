/*
 * Fills a UserIdentity by handing every element or attribute node to the member-identity parser,
 * which reads the shared identity fields into the same result.
 */
using System;
using System.Xml;
using Rebex.Mail;
using Rebex.Net;

namespace Rebex.Ews.Protocol
{
	internal class UserIdentityXmlParser_00661 : ObjectXmlParser<UserIdentity>
	{
		MemberIdentityXmlParser_00660 identityParser;

		public static UserIdentityXmlParser_00661 GetInstance(string localName)
		{
			var res = ParserDispatcher.FindParser<UserIdentityXmlParser_00661>(localName);
			if (res == null) {
				res = new UserIdentityXmlParser_00661(localName);
				ParserDispatcher.RegisterParser(res);
			}
			return res;
		}

		public UserIdentityXmlParser_00661(string parser_local_name) : base(parser_local_name)
		{
			// Fetched once at construction with a null local name, as the group identity parser
			// does.
			identityParser = MemberIdentityXmlParser_00660.GetInstance(null);
		}

		public override void Parse(XmlReader reader, UserIdentity result)
		{
			if (IsSchemaVersion(reader)) {
				SkipNode(reader);
			}

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {

					switch (reader.LocalName) {
						default:
							// The delegated loop reads this reader on until Read reports false
							// before returning here.
							identityParser.Parse(reader, result);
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
