/*
 * Reads a SendNotificationResponseMessage: a Notification child is deserialized by the
 * NotificationDeserializer registered as "Notification", the same name the GetEvents and streaming
 * readers look up, and every other element goes to the null-named ResponseMessageDeserializer
 * along with the target.
 */
using System;
using System.Xml;

namespace Ews.Serialization {
	internal class SendNotificationResponseMessageDeserializer : XmlDeserializer<SendNotificationResponseMessage> {
		private ResponseMessageDeserializer responseMessageDeserializer;
		private NotificationDeserializer notificationDeserializer;
		public static SendNotificationResponseMessageDeserializer GetInstance(string name) {
			SendNotificationResponseMessageDeserializer instance = DeserializerRegistry.Find<SendNotificationResponseMessageDeserializer>(name);
			if (instance == null) {
				instance = new SendNotificationResponseMessageDeserializer(name);
				DeserializerRegistry.Register(instance);
			}
			return instance;
		}
		public SendNotificationResponseMessageDeserializer(string name) : base(name) {
			responseMessageDeserializer = ResponseMessageDeserializer.GetInstance(null);
		}
		public override void ReadElement(XmlReader reader, SendNotificationResponseMessage target) {
			if (ShouldSkipStart(reader)) ReadNext(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					switch (localName) {
						case "Notification":
							notificationDeserializer = NotificationDeserializer.GetInstance("Notification");
							// A single Notification is kept, so a second one in the XML overwrites
							// the first. The deserializer field is set at the first match and
							// stays null while no Notification has been seen.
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
