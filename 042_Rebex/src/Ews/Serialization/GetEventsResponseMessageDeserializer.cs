/*
 * Reads a GetEventsResponseMessage: a Notification child is parsed by the "Notification"
 * NotificationDeserializer into target.Notification, and every other element goes to the shared
 * ResponseMessageDeserializer with the same target.
 */
using System;
using System.Xml;

namespace Ews.Serialization {
	internal class GetEventsResponseMessageDeserializer : XmlDeserializer<GetEventsResponseMessage> {
		private ResponseMessageDeserializer responseMessageDeserializer;
		private NotificationDeserializer notificationDeserializer;
		public static GetEventsResponseMessageDeserializer GetInstance(string name) {
			GetEventsResponseMessageDeserializer instance = DeserializerRegistry.Find<GetEventsResponseMessageDeserializer>(name);
			if (instance == null) {
				instance = new GetEventsResponseMessageDeserializer(name);
				DeserializerRegistry.Register(instance);
			}
			return instance;
		}
		public GetEventsResponseMessageDeserializer(string name) : base(name) {
			responseMessageDeserializer = ResponseMessageDeserializer.GetInstance(null);
		}
		public override void ReadElement(XmlReader reader, GetEventsResponseMessage target) {
			if (ShouldSkipStart(reader)) ReadNext(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					switch (localName) {
						case "Notification":
							notificationDeserializer = NotificationDeserializer.GetInstance("Notification");
							// ReadSubtree gives the nested deserializer a reader limited to this
							// Notification element and its descendants, and SkipToEnd is then
							// called with the element name before the loop advances. A second
							// Notification element would overwrite the first.
							target.Notification = notificationDeserializer.Deserialize(reader.ReadSubtree());
							SkipToEnd(reader, "Notification");
							break;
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
