/*
 * Fills a BaseNotificationEvent from XML, reading only a Watermark element and passing over every
 * other name. Instances are cached in DeserializerRegistry by name; the shown event readers reach
 * it as their last fallback and for status events.
 */
using System;
using System.Xml;

namespace Ews.Serialization {
	internal class BaseEventDeserializer : XmlDeserializer<BaseNotificationEvent> {
		public static BaseEventDeserializer GetInstance(string name) {
			BaseEventDeserializer instance = DeserializerRegistry.Find<BaseEventDeserializer>(name);
			if (instance == null) {
				instance = new BaseEventDeserializer(name);
				DeserializerRegistry.Register(instance);
			}
			return instance;
		}
		public BaseEventDeserializer(string name) : base(name) {
		}
		public override void ReadElement(XmlReader reader, BaseNotificationEvent target) {
			if (ShouldSkipStart(reader)) ReadNext(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					switch (localName) {
						case "Watermark": {
							// An empty <Watermark/> leaves target.Watermark as it was; otherwise
							// Read moves onto the text node, whose Value is stored unchanged.
							if (!reader.IsEmptyElement) {
								reader.Read();
								var value = reader.Value;
								target.Watermark = value;
							}
							break;
						}
					}
				}
				if (AdvanceAfterElement) ReadNext(reader);
			} while (MoveToNextElement(reader));
		}
	}
}
