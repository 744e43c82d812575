/*
 * Reads a MovedCopiedEvent, the type produced for both moved and copied events: OldFolderId and
 * OldItemId both land in OldObjectId, OldParentFolderId has its own property, and any other name
 * is passed to the null-named ObjectChangedEventDeserializer, whose own default reaches
 * BaseEventDeserializer. Each id deserializer is fetched by element name when that element is met.
 */
using System;
using System.Xml;

namespace Ews.Serialization {
	internal class MovedCopiedEventDeserializer : XmlDeserializer<MovedCopiedEvent> {
		private ObjectChangedEventDeserializer objectChangedEventDeserializer;
		private FolderIdDeserializer folderIdDeserializer;
		private ItemIdDeserializer itemIdDeserializer;
		public static MovedCopiedEventDeserializer GetInstance(string name) {
			MovedCopiedEventDeserializer instance = DeserializerRegistry.Find<MovedCopiedEventDeserializer>(name);
			if (instance == null) {
				instance = new MovedCopiedEventDeserializer(name);
				DeserializerRegistry.Register(instance);
			}
			return instance;
		}
		public MovedCopiedEventDeserializer(string name) : base(name) {
			objectChangedEventDeserializer = ObjectChangedEventDeserializer.GetInstance(null);
		}
		public override void ReadElement(XmlReader reader, MovedCopiedEvent target) {
			if (ShouldSkipStart(reader)) ReadNext(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					switch (localName) {
						// OldFolderId and OldItemId share one property, so whichever of them
						// appears later in the XML is the value left.
						case "OldFolderId":
							folderIdDeserializer = FolderIdDeserializer.GetInstance("OldFolderId");
							target.OldObjectId = folderIdDeserializer.Deserialize(reader.ReadSubtree());
							SkipToEnd(reader, "OldFolderId");
							break;
						case "OldItemId":
							itemIdDeserializer = ItemIdDeserializer.GetInstance("OldItemId");
							target.OldObjectId = itemIdDeserializer.Deserialize(reader.ReadSubtree());
							SkipToEnd(reader, "OldItemId");
							break;
						case "OldParentFolderId":
							folderIdDeserializer = FolderIdDeserializer.GetInstance("OldParentFolderId");
							target.OldParentFolderId = folderIdDeserializer.Deserialize(reader.ReadSubtree());
							SkipToEnd(reader, "OldParentFolderId");
							break;
						default:
							// A Watermark element travels two levels down from here: this default
							// hands it to the object-changed reader, whose default then hands it
							// to BaseEventDeserializer's Watermark case.
							objectChangedEventDeserializer.ReadElement(reader, target);
							break;
					}
				}
				if (AdvanceAfterElement) ReadNext(reader);
			} while (MoveToNextElement(reader));
		}
	}
}
