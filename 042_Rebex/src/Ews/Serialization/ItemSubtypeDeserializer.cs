/*
 * Fills an ItemSubtype by passing each element or attribute position to ItemReader.ReadItemElement
 * together with the target, leaving all name matching to that reader; the ItemReader is its
 * null-name instance, fetched once in the constructor.
 */
using System;
using System.Xml;

namespace Ews.Serialization {
	internal class ItemSubtypeDeserializer : XmlDeserializer<ItemSubtype> {
		private ItemReader itemReader;
		/// <summary>
		/// Looking up before creating keeps one registered instance per name.
		/// </summary>
		public static ItemSubtypeDeserializer GetInstance(string name) {
			ItemSubtypeDeserializer instance = DeserializerRegistry.Find<ItemSubtypeDeserializer>(name);
			if (instance == null) {
				instance = new ItemSubtypeDeserializer(name);
				DeserializerRegistry.Register(instance);
			}
			return instance;
		}
		public ItemSubtypeDeserializer(string name) : base(name) {
			itemReader = ItemReader.GetInstance(null);
		}
		public override void ReadElement(XmlReader reader, ItemSubtype target) {
			if (ShouldSkipStart(reader)) ReadNext(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					var localName = reader.LocalName;
					itemReader.ReadItemElement(reader, target);
				}
				if (AdvanceAfterElement) ReadNext(reader);
			} while (MoveToNextElement(reader));
		}
	}
}
