/*
 * Collects TimeZoneDefinition children into target.TimeZoneDefinitions, parsing each through the
 * "TimeZoneDefinition" deserializer from a subtree reader and passing over other names. New
 * entries follow any definitions the target already holds, and the combined list replaces the
 * array once the loop finishes.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Ews.Serialization {
	internal class TimeZoneDefinitionArrayDeserializer : XmlDeserializer<TimeZoneDefinitionArray> {
		private TimeZoneDefinitionDeserializer timeZoneDefinitionDeserializer;
		public static TimeZoneDefinitionArrayDeserializer GetInstance(string name) {
			TimeZoneDefinitionArrayDeserializer instance = DeserializerRegistry.Find<TimeZoneDefinitionArrayDeserializer>(name);
			if (instance == null) {
				instance = new TimeZoneDefinitionArrayDeserializer(name);
				DeserializerRegistry.Register(instance);
			}
			return instance;
		}
		public TimeZoneDefinitionArrayDeserializer(string name) : base(name) {
		}
		public override void ReadElement(XmlReader reader, TimeZoneDefinitionArray target) {
			if (ShouldSkipStart(reader)) ReadNext(reader);
			// Reading XML with 4 definitions into a target that holds 1 leaves 5; a target with a
			// null array and no matching children ends with an empty array, not null.
			List<TimeZoneDefinition> definitions;
			if (target.TimeZoneDefinitions != null) {
				definitions = new List<TimeZoneDefinition>(target.TimeZoneDefinitions);
			} else {
				definitions = new List<TimeZoneDefinition>();
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					switch (localName) {
						case "TimeZoneDefinition":
							timeZoneDefinitionDeserializer = TimeZoneDefinitionDeserializer.GetInstance("TimeZoneDefinition");
							definitions.Add(timeZoneDefinitionDeserializer.Deserialize(reader.ReadSubtree()));
							SkipToEnd(reader, "TimeZoneDefinition");
							break;
					}
				}
				if (AdvanceAfterElement) ReadNext(reader);
			} while (MoveToNextElement(reader));
			target.TimeZoneDefinitions = definitions.ToArray();
		}
	}
}
