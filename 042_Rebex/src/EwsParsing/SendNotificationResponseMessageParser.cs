/*
 * Reads a SendNotificationResponseMessage. A Notification element is parsed with the cached
 * NotificationParser, and every other element goes to the ResponseMessageParser held in
 * m_NotificationBase, with the same target.
 */
using System;
using System.Xml;
using EwsParsing;

namespace EwsParsing
{					
	internal class SendNotificationResponseMessageParser : global::EwsParsing.ElementParser<global::EwsParsing.SendNotificationResponseMessage>
	{
		/// <summary>
		/// Holds the ResponseMessageParser fetched with a null element name in the constructor; it
		/// receives every element other than Notification.
		/// </summary>
		private global::EwsParsing.ResponseMessageParser m_NotificationBase;
		private global::EwsParsing.NotificationParser m_NotificationSerializer1;

		public static SendNotificationResponseMessageParser Instance(string elementName)
		{
			SendNotificationResponseMessageParser parser = global::EwsParsing.ParserCache.Get<SendNotificationResponseMessageParser>(elementName);
			if (parser == null)
			{
				parser = new SendNotificationResponseMessageParser(elementName);
				global::EwsParsing.ParserCache.Add(parser);
			}
			return parser;
		}

		public SendNotificationResponseMessageParser(string elementName) : base(elementName)
		{
			m_NotificationBase = global::EwsParsing.ResponseMessageParser.Instance(null);
		}

		public override void Serialize(System.Xml.XmlReader r, global::EwsParsing.SendNotificationResponseMessage target)
		{
			if (this.EnterElement(r)) this.MoveNext(r);
			do
			{
				if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.Attribute)
				{							
					switch (r.LocalName)
					{
						case "Notification":
						{
							this.m_NotificationSerializer1 = global::EwsParsing.NotificationParser.Instance("Notification");
							// Only one Notification is stored; if the element occurs more than
							// once, the one read last replaces the earlier ones.
							target.Notification = this.m_NotificationSerializer1.Parse(r.ReadSubtree());
							FinishElement(r, "Notification");

							break;
						}
						default:
						{
							m_NotificationBase.Serialize(r, target);
							break;
						}
					}
				}				
				if (this.hasError) this.MoveNext(r);
			} while (this.HasMoreContent(r));
		}
	}
}
