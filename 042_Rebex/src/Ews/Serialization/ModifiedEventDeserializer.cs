/*
 * Reads a ModifiedEvent: UnreadCount is parsed here and marked as specified, and every other name
 * goes to the null-named ObjectChangedEventDeserializer with the same target. That reader in turn
 * falls back to BaseEventDeserializer, so ids, the timestamp and the watermark are filled by that
 * chain.
 */
using System;
using System.Xml;

namespace Ews.Serialization {
	internal class ModifiedEventDeserializer : XmlDeserializer<ModifiedEvent> {
		private ObjectChangedEventDeserializer objectChangedEventDeserializer;
		public static ModifiedEventDeserializer GetInstance(string name) {
			ModifiedEventDeserializer instance = DeserializerRegistry.Find<ModifiedEventDeserializer>(name);
			if (instance == null) {
				instance = new ModifiedEventDeserializer(name);
				DeserializerRegistry.Register(instance);
			}
			return instance;
		}
		public ModifiedEventDeserializer(string name) : base(name) {
			objectChangedEventDeserializer = ObjectChangedEventDeserializer.GetInstance(null);
		}
		public override void ReadElement(XmlReader reader, ModifiedEvent target) {
			if (ShouldSkipStart(reader)) ReadNext(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					var localName = reader.LocalName;
					switch (localName) {
						case "UnreadCount": {
							// Convert.ToInt32 throws FormatException for non-numeric text and
							// OverflowException beyond Int32, and either way UnreadCountSpecified
							// stays unset. Text "5" sets UnreadCount to 5 and the flag to true.
							if (!reader.IsEmptyElement) {
								reader.Read();
								var value = reader.Value;
								target.UnreadCount = Convert.ToInt32(value);
								target.UnreadCountSpecified = true;
							}
							break;
						}
						default:
							objectChangedEventDeserializer.ReadElement(reader, target);
							break;
					}
				}
				if (AdvanceAfterElement) ReadNext(reader);
			} while (MoveToNextElement(reader));
		}
	}
}
