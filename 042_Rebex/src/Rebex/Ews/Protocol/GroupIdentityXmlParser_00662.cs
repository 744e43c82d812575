/*
 * Fills a GroupIdentity by handing every element or attribute node to the member-identity parser,
 * which reads the shared identity fields into the same result.
 */
using System;
using System.Xml;
using Rebex.Mail;
using Rebex.Net;

namespace Rebex.Ews.Protocol
{
	internal class GroupIdentityXmlParser_00662 : ObjectXmlParser<GroupIdentity>
	{
		MemberIdentityXmlParser_00660 identityParser;

		public static GroupIdentityXmlParser_00662 GetInstance(string localName)
		{
			var res = ParserDispatcher.FindParser<GroupIdentityXmlParser_00662>(localName);
			if (res == null) {
				res = new GroupIdentityXmlParser_00662(localName);
				ParserDispatcher.RegisterParser(res);
			}
			return res;
		}

		public GroupIdentityXmlParser_00662(string parser_local_name) : base(parser_local_name)
		{
			// The member-identity parser is fetched once, with a null local name, when this
			// instance is constructed.
			identityParser = MemberIdentityXmlParser_00660.GetInstance(null);
		}

		public override void Parse(XmlReader reader, GroupIdentity result)
		{
			if (IsSchemaVersion(reader)) {
				SkipNode(reader);
			}

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {

					switch (reader.LocalName) {
						default:
							// That Parse runs its own loop on the same reader until Read reports
							// false, so it reads on through this reader before control returns
							// here.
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
