/*
 * Fills a GetNotificationEventsResponse from XML by walking the element's children in one loop and
 * switching on each local name. Notifications and ErrorSubscriptionIds are read through subtree
 * readers into lists that become arrays. ConnectionStatus is converted by
 * ConnectionStatusConverter, with a flag marking it present. Every other child goes, with the same
 * message object, to the shared ResponseMessage reader. Instances come from XmlReaderRepository,
 * so a reader registered under a name is reused across calls.
 */
using System;
using System.Xml;
using System.Collections.Generic;

// ReSharper disable PossibleNullReferenceException
// ReSharper disable PossibleInvalidOperationException
// ReSharper disable UnusedMember.Global
// ReSharper disable ConvertIfStatementToSwitchStatement

namespace Rebex.Net.Servers.Dom
{
	internal class GetNotificationEventsResponseXmlReader : ElementXmlReader<GetNotificationEventsResponse>
	{
		private ResponseMessageXmlReader m_responseMessage;
		private NotificationXmlReader m_notification;

		/// <summary>
		/// Returns the reader already registered under name, or creates one and registers it so the
		/// next request for that name gets this instance.
		/// </summary>
		public static GetNotificationEventsResponseXmlReader GetInstance(string name)
		{
			var wr = XmlReaderRepository.GetReader<GetNotificationEventsResponseXmlReader>(name);
			if (null == wr)
			{
				wr = new GetNotificationEventsResponseXmlReader(name);
				XmlReaderRepository.AddReader(wr);
			}
			return wr;
		}

		public GetNotificationEventsResponseXmlReader(string name) : base(name)
		{
			// Fetched once per instance with a null name; it handles the common response elements
			// that the switch below does not list.
			m_responseMessage = ResponseMessageXmlReader.GetInstance(null);
		}

		public override void Read(XmlReader reader, GetNotificationEventsResponse message)
		{
			if (IsEmptyElementTag(reader))
			{
				MoveNext(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case @"Notifications":
							{
								var notificationsReader = reader.ReadSubtree();
								var notification = new List<Ews.Notification>();

								while (TryMoveToNextTag(notificationsReader))
								{
									if (reader.NodeType == XmlNodeType.Element && notificationsReader.LocalName == @"Notification")
									{
										m_notification = NotificationXmlReader.GetInstance("Notification");
										notification.Add(m_notification.Read(notificationsReader.ReadSubtree()));

										TryReadEndTag(reader, @"Notification");
									}

									MoveNext(notificationsReader);
								}

								// An empty Notifications element still yields an empty array
								// rather than leaving the field untouched, and any earlier array
								// is replaced.
								message.notifications = notification.ToArray();
								break;
							}
						case @"ErrorSubscriptionIds":
							{
								var subscriptionIdsReader = reader.ReadSubtree();
								var subscriptionIds = new List<string>();

								while (TryMoveToNextTag(subscriptionIdsReader))
								{
									if (reader.NodeType == XmlNodeType.Element && subscriptionIdsReader.LocalName == @"SubscriptionId")
									{
										subscriptionIdsReader.Read();

										var stringValue = subscriptionIdsReader.Value;
										subscriptionIds.Add(stringValue);
									}

									MoveNext(subscriptionIdsReader);
								}

								message.errorSubscriptionIds = subscriptionIds.ToArray();
								break;
							}
						case @"ConnectionStatus":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();

									var value = reader.Value;
									message.connectionStatus = ConnectionStatusConverter.Parse(value);
									// The flag tells consumers the status came from the XML; an
									// empty ConnectionStatus element leaves both fields unchanged.
									message.connectionStatusSpecified = true;
								}

								break;
							}
						default:
							m_responseMessage.Read(reader, message);
							break;
					}
				}

				if (IsNode)
				{
					MoveNext(reader);
				}
			} while (TryReadNextTag(reader));
		}
	}
}
