/*
 * Reads a GetServerTimeZonesResponseMessage, turning a TimeZoneDefinitions child into a
 * TimeZoneDefinitionArray and passing all other elements to the shared
 * ResponseMessageDeserializer. Data flows downward: this reader hands the subtree to
 * TimeZoneDefinitionArrayDeserializer, which in turn calls TimeZoneDefinitionDeserializer once per
 * TimeZoneDefinition child.
 */
using System;
using System.Xml;

namespace Ews.Serialization {
	internal class GetServerTimeZonesResponseMessageDeserializer : XmlDeserializer<GetServerTimeZonesResponseMessage> {
		private ResponseMessageDeserializer responseMessageDeserializer;
		private TimeZoneDefinitionArrayDeserializer timeZoneDefinitionsDeserializer;
		public static GetServerTimeZonesResponseMessageDeserializer GetInstance(string name) {
			GetServerTimeZonesResponseMessageDeserializer instance = DeserializerRegistry.Find<GetServerTimeZonesResponseMessageDeserializer>(name);
			if (instance == null) {
				instance = new GetServerTimeZonesResponseMessageDeserializer(name);
				DeserializerRegistry.Register(instance);
			}
			return instance;
		}
		public GetServerTimeZonesResponseMessageDeserializer(string name) : base(name) {
			responseMessageDeserializer = ResponseMessageDeserializer.GetInstance(null);
		}
		public override void ReadElement(XmlReader reader, GetServerTimeZonesResponseMessage target) {
			if (ShouldSkipStart(reader)) ReadNext(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					switch (localName) {
						case "TimeZoneDefinitions":
							// The array deserializer is fetched under the name
							// "TimeZoneDefinitions" at each match rather than in the constructor,
							// so the field stays null until such an element is seen.
							timeZoneDefinitionsDeserializer = TimeZoneDefinitionArrayDeserializer.GetInstance("TimeZoneDefinitions");
							target.TimeZoneDefinitions = timeZoneDefinitionsDeserializer.Deserialize(reader.ReadSubtree());
							SkipToEnd(reader, "TimeZoneDefinitions");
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
