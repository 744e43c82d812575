/*
 * Reads a SubscribeResponseMessage, storing the text of SubscriptionId and Watermark directly as
 * strings and sending all other elements to the null-named ResponseMessageDeserializer with the
 * same target.
 */
using System;
using System.Xml;

namespace Ews.Serialization {
	internal class SubscribeResponseMessageDeserializer : XmlDeserializer<SubscribeResponseMessage> {
		private ResponseMessageDeserializer responseMessageDeserializer;
		public static SubscribeResponseMessageDeserializer GetInstance(string name) {
			SubscribeResponseMessageDeserializer instance = DeserializerRegistry.Find<SubscribeResponseMessageDeserializer>(name);
			if (instance == null) {
				instance = new SubscribeResponseMessageDeserializer(name);
				DeserializerRegistry.Register(instance);
			}
			return instance;
		}
		public SubscribeResponseMessageDeserializer(string name) : base(name) {
			responseMessageDeserializer = ResponseMessageDeserializer.GetInstance(null);
		}
		public override void ReadElement(XmlReader reader, SubscribeResponseMessage target) {
			if (ShouldSkipStart(reader)) ReadNext(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					switch (localName) {
						case "SubscriptionId": {
							// An empty <SubscriptionId/> leaves the property unchanged; an open
							// and close tag with nothing between them moves Read onto the end tag,
							// whose Value is the empty string.
							if (!reader.IsEmptyElement) {
								reader.Read();
								var value = reader.Value;
								target.SubscriptionId = value;
							}
							break;
						}
						// The same rule as for SubscriptionId applies; no conversion is done, so
						// the watermark is kept exactly as the text node gives it.
						case "Watermark": {
							if (!reader.IsEmptyElement) {
								reader.Read();
								var value = reader.Value;
								target.Watermark = value;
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
