/*
 * Fills an ActionReminderRequest from its XML form. Parse first handles the node the reader is
 * already on, then advances with Read, and acts only on element or attribute nodes, choosing by
 * local name. ActionType and NewReminderTime take the text read just after the start tag. ItemId
 * is given a sub-reader confined to that element and handed to a parser fetched through
 * ParserDispatcher.
 */
using System;
using System.Xml;
using Rebex.Mail;
using Rebex.Net;

namespace Rebex.Ews.Protocol
{
	internal class ActionReminderXmlParser_02250 : ObjectXmlParser<ActionReminderRequest>
	{
		ItemIdXmlParser_30034 itemIdItemParser;

		/// <summary>
		/// Returns the parser that ParserDispatcher finds for this type and name. A new one is
		/// built and registered only when none is found.
		/// </summary>
		public static ActionReminderXmlParser_02250 GetInstance(string localName)
		{
			var res = ParserDispatcher.FindParser<ActionReminderXmlParser_02250>(localName);
			if (res == null) {
				res = new ActionReminderXmlParser_02250(localName);
				ParserDispatcher.RegisterParser(res);
			}
			return res;
		}

		public ActionReminderXmlParser_02250(string parser_local_name) : base(parser_local_name)
		{
		}

		public override void Parse(XmlReader reader, ActionReminderRequest result)
		{
			if (IsSchemaVersion(reader)) {
				SkipNode(reader);
			}

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {

					switch (reader.LocalName) {
						case "ActionType":
							// An empty element leaves the property as it was. A start tag followed
							// directly by its end tag moves Read onto the end tag, whose Value is
							// an empty string.
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								result.actionTypeProperty = ActionReminderActionTypeExtensions.ParseXml(str_value);
							}
							break;

						case "ItemId":
							// The field only holds the parser fetched on the latest ItemId match.
							itemIdItemParser = ItemIdXmlParser_30034.GetInstance("ItemId");
							result.itemIdProperty = itemIdItemParser.Parse(reader.ReadSubtree());
							SkipNode(reader, "ItemId");
							break;

						case "NewReminderTime":
							if (!reader.IsEmptyElement) {
								reader.Read();
								var str_value = reader.Value;
								result.newReminderTimeProperty = str_value;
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
