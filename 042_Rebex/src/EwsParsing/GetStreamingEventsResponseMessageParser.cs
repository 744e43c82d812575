/*
 * Reads a GetStreamingEventsResponseMessage. Notifications and ErrorSubscriptionIds are each read
 * through a subtree reader that is walked child by child with ReadNextElement and MoveNext.
 * ConnectionStatus is converted from its text, and every other element goes to the shared
 * ResponseMessageParser with the same target. Both lists are built fresh and replace the target's
 * arrays, so earlier entries are not kept.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using EwsParsing;

namespace EwsParsing
{					
	internal class GetStreamingEventsResponseMessageParser : global::EwsParsing.ElementParser<global::EwsParsing.GetStreamingEventsResponseMessage>
	{
		private global::EwsParsing.ResponseMessageParser m_ResponseMessage;
		private global::EwsParsing.NotificationParser m_NotificationSerializer1;

		public static GetStreamingEventsResponseMessageParser Instance(string elementName)
		{
			GetStreamingEventsResponseMessageParser parser = global::EwsParsing.ParserCache.Get<GetStreamingEventsResponseMessageParser>(elementName);
			if (parser == null)
			{
				parser = new GetStreamingEventsResponseMessageParser(elementName);
				global::EwsParsing.ParserCache.Add(parser);
			}
			return parser;
		}

		public GetStreamingEventsResponseMessageParser(string elementName) : base(elementName)
		{
			m_ResponseMessage = global::EwsParsing.ResponseMessageParser.Instance(null);
		}

		public override void Serialize(System.Xml.XmlReader r, global::EwsParsing.GetStreamingEventsResponseMessage target)
		{
			if (this.EnterElement(r)) this.MoveNext(r);
			do
			{
				if (r.NodeType == System.Xml.XmlNodeType.Element || r.NodeType == System.Xml.XmlNodeType.Attribute)
				{							
					switch (r.LocalName)
					{
						case "Notifications":
						{
							System.Xml.XmlReader notificationsReader = r.ReadSubtree();
							List<global::EwsParsing.Notification> notifications = new List<global::EwsParsing.Notification>();

							// Children other than Notification are skipped. Each Notification is
							// parsed from its own nested subtree by the cached NotificationParser
							// and added in document order.
							while (this.ReadNextElement(notificationsReader))
							{
								if (r.NodeType == XmlNodeType.Element)
								{
									switch (notificationsReader.LocalName)
									{
										case "Notification":
										{
											this.m_NotificationSerializer1 = global::EwsParsing.NotificationParser.Instance("Notification");
											notifications.Add(this.m_NotificationSerializer1.Parse(notificationsReader.ReadSubtree()));
											FinishElement(r, "Notification");
											break;
										}
									}
								}
								this.MoveNext(notificationsReader);
							}
							target.Notifications = notifications.ToArray();
							break;
						}
						case "ErrorSubscriptionIds":
						{
							System.Xml.XmlReader errorSubscriptionIdsReader = r.ReadSubtree();
							List<string> errorSubscriptionIds = new List<string>();

							while (this.ReadNextElement(errorSubscriptionIdsReader))
							{
								if (r.NodeType == XmlNodeType.Element)
								{
									switch (errorSubscriptionIdsReader.LocalName)
									{
										case "SubscriptionId":
										{
											// Read steps from the SubscriptionId start tag to its
											// text node, whose Value is the id string added to the
											// list.
											errorSubscriptionIdsReader.Read();
											string v = errorSubscriptionIdsReader.Value;
											errorSubscriptionIds.Add(v);
											break;
										}
									}
								}
								this.MoveNext(errorSubscriptionIdsReader);
							}

							target.ErrorSubscriptionIds = errorSubscriptionIds.ToArray();
							break;
						}
						case "ConnectionStatus":
						{
							// An empty ConnectionStatus element is not read, so
							// ConnectionStatusSpecified stays false and the target keeps its
							// previous ConnectionStatus.
							if (!r.IsEmptyElement)
							{
								r.Read();
								string v = r.Value;
								// The text is mapped through ConnectionStatusConverter, and the
								// Specified flag records that a value was received.
								target.ConnectionStatus = global::EwsParsing.ConnectionStatusConverter.FromString(v);
								target.ConnectionStatusSpecified = true;
							}
							break;
						}
						default:
						{
							// Elements other than the three names above are left to the common
							// response parser, which writes into the same target.
							m_ResponseMessage.Serialize(r, target);
							break;
						}
					}
				}				
				if (this.hasError) this.MoveNext(r);
			} while (this.HasMoreContent(r));
		}	
	}
}
