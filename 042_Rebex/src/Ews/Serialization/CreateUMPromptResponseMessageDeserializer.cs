/*
 * Reads a CreateUMPromptResponseMessage by passing every element or attribute position, whatever
 * its name, to the shared ResponseMessageDeserializer with the same target. It sets no fields of
 * its own, so its result is whatever that delegate fills in.
 */
using System;
using System.Xml;

namespace Ews.Serialization {
	internal class CreateUMPromptResponseMessageDeserializer : XmlDeserializer<CreateUMPromptResponseMessage> {
		private ResponseMessageDeserializer responseMessageDeserializer;
		/// <summary>
		/// Returns the registry's instance for this name when Find yields one; otherwise it builds
		/// one and registers it so later lookups under the name can reuse it.
		/// </summary>
		public static CreateUMPromptResponseMessageDeserializer GetInstance(string name) {
			CreateUMPromptResponseMessageDeserializer instance = DeserializerRegistry.Find<CreateUMPromptResponseMessageDeserializer>(name);
			if (instance == null) {
				instance = new CreateUMPromptResponseMessageDeserializer(name);
				DeserializerRegistry.Register(instance);
			}
			return instance;
		}
		public CreateUMPromptResponseMessageDeserializer(string name) : base(name) {
			responseMessageDeserializer = ResponseMessageDeserializer.GetInstance(null);
		}
		public override void ReadElement(XmlReader reader, CreateUMPromptResponseMessage target) {
			if (ShouldSkipStart(reader)) ReadNext(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					var localName = reader.LocalName;
					responseMessageDeserializer.ReadElement(reader, target);
				}
				if (AdvanceAfterElement) ReadNext(reader);
			} while (MoveToNextElement(reader));
		}
	}
}
