/*
 * Reads a GetUMPromptNamesResponseMessage: the PromptNames element is walked child by child
 * through its own subtree reader, the text of each String child is collected, and the collected
 * names replace target.PromptNames as an array. Every other element name is handed to the shared
 * ResponseMessageDeserializer with the same target.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Ews.Serialization {
	internal class GetUMPromptNamesResponseMessageDeserializer : XmlDeserializer<GetUMPromptNamesResponseMessage> {
		private ResponseMessageDeserializer responseMessageDeserializer;
		public static GetUMPromptNamesResponseMessageDeserializer GetInstance(string name) {
			GetUMPromptNamesResponseMessageDeserializer instance = DeserializerRegistry.Find<GetUMPromptNamesResponseMessageDeserializer>(name);
			if (instance == null) {
				instance = new GetUMPromptNamesResponseMessageDeserializer(name);
				DeserializerRegistry.Register(instance);
			}
			return instance;
		}
		public GetUMPromptNamesResponseMessageDeserializer(string name) : base(name) {
			responseMessageDeserializer = ResponseMessageDeserializer.GetInstance(null);
		}
		public override void ReadElement(XmlReader reader, GetUMPromptNamesResponseMessage target) {
			if (ShouldSkipStart(reader)) ReadNext(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					switch (localName) {
						case "PromptNames": {
							XmlReader namesReader = reader.ReadSubtree();
							var promptNames = new List<string>();
							// The loop stops when MoveToNextChild returns false for namesReader;
							// children not named String are passed over.
							while (MoveToNextChild(namesReader)) {
								if (reader.NodeType == XmlNodeType.Element) {
									var childName = namesReader.LocalName;
									switch (childName) {
										case "String":
											namesReader.Read();
											string promptName;
											promptName = namesReader.Value;
											promptNames.Add(promptName);
											break;
									}
								}
								ReadNext(namesReader);
							}
							// Names keep document order; three String children give a three-entry
							// array, and none gives an empty array rather than null.
							target.PromptNames = promptNames.ToArray();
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
