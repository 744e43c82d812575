/*
 * Reads one Notification: the subscription id, previous watermark and MoreEvents flag are stored
 * directly, and each event element is deserialized by a reader chosen by its name and appended to
 * an event list, with a matching NotificationEventType appended to a parallel type list. Several
 * event kinds share one deserializer class, so the type list is what tells them apart. Both lists
 * are seeded from the target's existing arrays and written back only after the loop.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Ews.Serialization {
	internal class NotificationDeserializer : XmlDeserializer<Notification> {
		private ModifiedEventDeserializer modifiedEventDeserializer;
		private MovedCopiedEventDeserializer movedCopiedEventDeserializer;
		private ObjectChangedEventDeserializer objectChangedEventDeserializer;
		private BaseEventDeserializer baseEventDeserializer;
		public static NotificationDeserializer GetInstance(string name) {
			NotificationDeserializer instance = DeserializerRegistry.Find<NotificationDeserializer>(name);
			if (instance == null) {
				instance = new NotificationDeserializer(name);
				DeserializerRegistry.Register(instance);
			}
			return instance;
		}
		public NotificationDeserializer(string name) : base(name) {
		}
		public override void ReadElement(XmlReader reader, Notification target) {
			if (ShouldSkipStart(reader)) ReadNext(reader);
			// Seeding from target.Events means a repeated call appends: a target already holding 1
			// event, read against XML with 2 events, ends with 3.
			List<BaseNotificationEvent> events;
			if (target.Events != null) {
				events = new List<BaseNotificationEvent>(target.Events);
			} else {
				events = new List<BaseNotificationEvent>();
			}
			// EventTypes[i] names the kind of Events[i] because each event case adds exactly one
			// entry to both lists, provided both arrays came in with equal lengths.
			List<NotificationEventType> eventTypes;
			if (target.EventTypes != null) {
				eventTypes = new List<NotificationEventType>(target.EventTypes);
			} else {
				eventTypes = new List<NotificationEventType>();
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					var localName = reader.LocalName;
					switch (localName) {
						case "SubscriptionId": {
							if (!reader.IsEmptyElement) {
								reader.Read();
								var value = reader.Value;
								target.SubscriptionId = value;
							}
							break;
						}
						case "PreviousWatermark": {
							if (!reader.IsEmptyElement) {
								reader.Read();
								var value = reader.Value;
								target.PreviousWatermark = value;
							}
							break;
						}
						case "MoreEvents": {
							if (!reader.IsEmptyElement) {
								reader.Read();
								var value = reader.Value;
								// Convert.ToBoolean accepts "true" or "false" in any case, with
								// surrounding spaces; text such as "1" throws FormatException, and
								// MoreEventsSpecified is then not set.
								target.MoreEvents = Convert.ToBoolean(value);
								target.MoreEventsSpecified = true;
							}
							break;
						}
						case "ModifiedEvent":
							// Each deserializer is looked up under the element's own name, so one
							// class can serve several element names while the registry can hold a
							// separate instance for each name.
							modifiedEventDeserializer = ModifiedEventDeserializer.GetInstance("ModifiedEvent");
							events.Add((BaseNotificationEvent)modifiedEventDeserializer.Deserialize(reader.ReadSubtree()));
							SkipToEnd(reader, "ModifiedEvent");
							eventTypes.Add(NotificationEventType.Modified);
							break;
						case "MovedEvent":
							movedCopiedEventDeserializer = MovedCopiedEventDeserializer.GetInstance("MovedEvent");
							events.Add((BaseNotificationEvent)movedCopiedEventDeserializer.Deserialize(reader.ReadSubtree()));
							SkipToEnd(reader, "MovedEvent");
							eventTypes.Add(NotificationEventType.Moved);
							break;
						case "NewMailEvent":
							// New-mail, created, deleted and free/busy events all come back as
							// ObjectChangedEvent objects, so only the entry added to eventTypes
							// distinguishes them.
							objectChangedEventDeserializer = ObjectChangedEventDeserializer.GetInstance("NewMailEvent");
							events.Add((BaseNotificationEvent)objectChangedEventDeserializer.Deserialize(reader.ReadSubtree()));
							SkipToEnd(reader, "NewMailEvent");
							eventTypes.Add(NotificationEventType.NewMail);
							break;
						case "CreatedEvent":
							objectChangedEventDeserializer = ObjectChangedEventDeserializer.GetInstance("CreatedEvent");
							events.Add((BaseNotificationEvent)objectChangedEventDeserializer.Deserialize(reader.ReadSubtree()));
							SkipToEnd(reader, "CreatedEvent");
							eventTypes.Add(NotificationEventType.Created);
							break;
						case "CopiedEvent":
							movedCopiedEventDeserializer = MovedCopiedEventDeserializer.GetInstance("CopiedEvent");
							events.Add((BaseNotificationEvent)movedCopiedEventDeserializer.Deserialize(reader.ReadSubtree()));
							SkipToEnd(reader, "CopiedEvent");
							eventTypes.Add(NotificationEventType.Copied);
							break;
						case "DeletedEvent":
							objectChangedEventDeserializer = ObjectChangedEventDeserializer.GetInstance("DeletedEvent");
							events.Add((BaseNotificationEvent)objectChangedEventDeserializer.Deserialize(reader.ReadSubtree()));
							SkipToEnd(reader, "DeletedEvent");
							eventTypes.Add(NotificationEventType.Deleted);
							break;
						case "FreeBusyChangedEvent":
							objectChangedEventDeserializer = ObjectChangedEventDeserializer.GetInstance("FreeBusyChangedEvent");
							events.Add((BaseNotificationEvent)objectChangedEventDeserializer.Deserialize(reader.ReadSubtree()));
							SkipToEnd(reader, "FreeBusyChangedEvent");
							eventTypes.Add(NotificationEventType.FreeBusyChanged);
							break;
						case "StatusEvent":
							// StatusEvent is read by BaseEventDeserializer, so of its content only
							// a Watermark is kept.
							baseEventDeserializer = BaseEventDeserializer.GetInstance("StatusEvent");
							events.Add(baseEventDeserializer.Deserialize(reader.ReadSubtree()));
							SkipToEnd(reader, "StatusEvent");
							eventTypes.Add(NotificationEventType.Status);
							break;
					}
				}
				if (AdvanceAfterElement) ReadNext(reader);
			} while (MoveToNextElement(reader));
			// The arrays are assigned only here, so an exception thrown partway leaves
			// target.Events and target.EventTypes as they were before the call.
			target.Events = events.ToArray();
			target.EventTypes = eventTypes.ToArray();
		}
	}
}
