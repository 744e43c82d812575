/*
 * Reads an ObjectChangedEvent, the type behind new-mail, created, deleted and free/busy
 * notifications and the fallback reader for modified and moved/copied events. TimeStamp is parsed
 * to a DateTime, ItemId or FolderId becomes ObjectId, ParentFolderId is kept separately, and any
 * other name reaches the null-named BaseEventDeserializer with the same target, which picks up
 * Watermark.
 */
using System;
using System.Xml;

namespace Ews.Serialization {
	internal class ObjectChangedEventDeserializer : XmlDeserializer<ObjectChangedEvent> {
		private BaseEventDeserializer baseEventDeserializer;
		private ItemIdDeserializer itemIdDeserializer;
		private FolderIdDeserializer folderIdDeserializer;
		public static ObjectChangedEventDeserializer GetInstance(string name) {
			ObjectChangedEventDeserializer instance = DeserializerRegistry.Find<ObjectChangedEventDeserializer>(name);
			if (instance == null) {
				instance = new ObjectChangedEventDeserializer(name);
				DeserializerRegistry.Register(instance);
			}
			return instance;
		}
		public ObjectChangedEventDeserializer(string name) : base(name) {
			baseEventDeserializer = BaseEventDeserializer.GetInstance(null);
		}
		public override void ReadElement(XmlReader reader, ObjectChangedEvent target) {
			if (ShouldSkipStart(reader)) ReadNext(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					switch (localName) {
						case "TimeStamp": {
							if (!reader.IsEmptyElement) {
								reader.Read();
								var value = reader.Value;
								// Convert.ToDateTime throws FormatException on text it cannot
								// parse, leaving TimeStamp unchanged.
								target.TimeStamp = Convert.ToDateTime(value);
							}
							break;
						}
						case "ItemId":
							itemIdDeserializer = ItemIdDeserializer.GetInstance("ItemId");
							// ItemId and FolderId both write ObjectId, so whichever appears later
							// in the XML wins.
							target.ObjectId = itemIdDeserializer.Deserialize(reader.ReadSubtree());
							SkipToEnd(reader, "ItemId");
							break;
						case "FolderId":
							folderIdDeserializer = FolderIdDeserializer.GetInstance("FolderId");
							target.ObjectId = folderIdDeserializer.Deserialize(reader.ReadSubtree());
							SkipToEnd(reader, "FolderId");
							break;
						case "ParentFolderId":
							folderIdDeserializer = FolderIdDeserializer.GetInstance("ParentFolderId");
							target.ParentFolderId = folderIdDeserializer.Deserialize(reader.ReadSubtree());
							SkipToEnd(reader, "ParentFolderId");
							break;
						default:
							baseEventDeserializer.ReadElement(reader, target);
							break;
					}
				}
				if (AdvanceAfterElement) ReadNext(reader);
			} while (MoveToNextElement(reader));
		}
	}
}
