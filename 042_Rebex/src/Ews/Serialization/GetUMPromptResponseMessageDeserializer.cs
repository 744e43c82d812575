/*
 * Reads a GetUMPromptResponseMessage, decoding the AudioData element from base64 into bytes and
 * passing every other element to the shared ResponseMessageDeserializer along with the same
 * target.
 */
using System;
using System.Xml;

namespace Ews.Serialization {
	internal class GetUMPromptResponseMessageDeserializer : XmlDeserializer<GetUMPromptResponseMessage> {
		private ResponseMessageDeserializer responseMessageDeserializer;
		public static GetUMPromptResponseMessageDeserializer GetInstance(string name) {
			GetUMPromptResponseMessageDeserializer instance = DeserializerRegistry.Find<GetUMPromptResponseMessageDeserializer>(name);
			if (instance == null) {
				instance = new GetUMPromptResponseMessageDeserializer(name);
				DeserializerRegistry.Register(instance);
			}
			return instance;
		}
		public GetUMPromptResponseMessageDeserializer(string name) : base(name) {
			responseMessageDeserializer = ResponseMessageDeserializer.GetInstance(null);
		}
		public override void ReadElement(XmlReader reader, GetUMPromptResponseMessage target) {
			if (ShouldSkipStart(reader)) ReadNext(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					switch (localName) {
						case "AudioData": {
							// An empty <AudioData/> leaves target.AudioData untouched; otherwise
							// the text node is decoded, and Convert.FromBase64String throws
							// FormatException on text that is not valid base64. A 4-character
							// group such as "AAEC" yields 3 bytes.
							if (!reader.IsEmptyElement) {
								reader.Read();
								var value = reader.Value;
								target.AudioData = Convert.FromBase64String(value);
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
