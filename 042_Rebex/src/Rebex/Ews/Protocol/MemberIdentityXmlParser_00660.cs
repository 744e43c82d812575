/*
 * Reads the identity fields used by group and user identities, ExternalDirectoryObjectId and
 * LegacyDn, from the text after their start tags into a MemberIdentity. The group and user
 * identity parsers call this Parse directly on their own reader, so whatever this loop reads is
 * consumed for them too.
 */
using System;
using System.Xml;
using Rebex.Mail;
using Rebex.Net;

namespace Rebex.Ews.Protocol
{
	internal class MemberIdentityXmlParser_00660 : ObjectXmlParser<MemberIdentity>
	{
		public static MemberIdentityXmlParser_00660 GetInstance(string localName)
		{
			var res = ParserDispatcher.FindParser<MemberIdentityXmlParser_00660>(localName);
			if (res == null) {
				res = new MemberIdentityXmlParser_00660(localName);
				ParserDispatcher.RegisterParser(res);
			}
			return res;
		}

		public MemberIdentityXmlParser_00660(string parser_local_name) : base(parser_local_name)
		{
		}

		public override void Parse(XmlReader reader, MemberIdentity result)
		{
			if (IsSchemaVersion(reader)) {
				SkipNode(reader);
			}

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {

					switch (reader.LocalName) {
						case "ExternalDirectoryObjectId":
							// Both fields are stored as raw strings with no Enabled flag; an empty
							// element leaves the earlier value.
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								result.externalDirectoryObjectIdProperty = str_value;
							}
							break;

						case "LegacyDn":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								result.legacyDnProperty = str_value;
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
