/*
 * Reads a GetStreamingEventsResponseMessage, which can carry a batch of notifications, a list of
 * failing subscription ids and a connection status. Each of the two list elements is walked
 * through its own subtree reader with MoveToNextChild and ReadNext, and the values are collected
 * into fresh lists that become arrays on the target. ConnectionStatus is converted by
 * ConnectionStatusConverter.Parse, and every other name falls back to the shared
 * ResponseMessageDeserializer.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Ews.Serialization {
	internal class GetStreamingEventsResponseMessageDeserializer : XmlDeserializer<GetStreamingEventsResponseMessage> {
		private ResponseMessageDeserializer responseMessageDeserializer;
		private NotificationDeserializer notificationDeserializer;
		public static GetStreamingEventsResponseMessageDeserializer GetInstance(string name) {
			GetStreamingEventsResponseMessageDeserializer instance = DeserializerRegistry.Find<GetStreamingEventsResponseMessageDeserializer>(name);
			if (instance == null) {
				instance = new GetStreamingEventsResponseMessageDeserializer(name);
				DeserializerRegistry.Register(instance);
			}
			return instance;
		}
		public GetStreamingEventsResponseMessageDeserializer(string name) : base(name) {
			responseMessageDeserializer = ResponseMessageDeserializer.GetInstance(null);
		}
		public override void ReadElement(XmlReader reader, GetStreamingEventsResponseMessage target) {
			if (ShouldSkipStart(reader)) ReadNext(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					switch (localName) {
						case "Notifications": {
							XmlReader notificationsReader = reader.ReadSubtree();
							// The list starts empty rather than from target.Notifications, so each
							// Notifications element replaces any earlier array instead of adding
							// to it.
							var notifications = new List<Notification>();
							while (MoveToNextChild(notificationsReader)) {
								if (reader.NodeType == XmlNodeType.Element) {
									var childName = notificationsReader.LocalName;
									switch (childName) {
										case "Notification":
											notificationDeserializer = NotificationDeserializer.GetInstance("Notification");
											notifications.Add(notificationDeserializer.Deserialize(notificationsReader.ReadSubtree()));
											SkipToEnd(reader, "Notification");
											break;
									}
								}
								ReadNext(notificationsReader);
							}
							target.Notifications = notifications.ToArray();
							break;
						}
						case "ErrorSubscriptionIds": {
							XmlReader idsReader = reader.ReadSubtree();
							var subscriptionIds = new List<string>();
							while (MoveToNextChild(idsReader)) {
								if (reader.NodeType == XmlNodeType.Element) {
									var childName = idsReader.LocalName;
									switch (childName) {
										case "SubscriptionId":
											// Read steps from the SubscriptionId start tag onto
											// its text node, whose Value is taken as the id.
											idsReader.Read();
											string subscriptionId;
											subscriptionId = idsReader.Value;
											subscriptionIds.Add(subscriptionId);
											break;
									}
								}
								ReadNext(idsReader);
							}
							// An ErrorSubscriptionIds element with no SubscriptionId children
							// still stores an empty array, not null.
							target.ErrorSubscriptionIds = subscriptionIds.ToArray();
							break;
						}
						case "ConnectionStatus": {
							// The status and its Specified flag change only for a non-empty
							// element; <ConnectionStatus/> leaves both as they were.
							if (!reader.IsEmptyElement) {
								reader.Read();
								var value = reader.Value;
								target.ConnectionStatus = ConnectionStatusConverter.Parse(value);
								target.ConnectionStatusSpecified = true;
							}
							break;
						}
						default:
							responseMessageDeserializer.ReadElement(reader, target);
							break;
					}
				}
				if (AdvanceAfterElement) ReadNext(reader);
			} while (MoveToNextElement(reader));
		}
	}
}
