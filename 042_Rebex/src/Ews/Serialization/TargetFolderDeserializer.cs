/*
 * Reads a TargetFolder, recognizing only a FolderId child, which the "FolderId"
 * FolderIdDeserializer parses from a subtree reader into target.FolderId; every other name is
 * passed over with no fallback reader.
 */
using System;
using System.Xml;

namespace Ews.Serialization {
	internal class TargetFolderDeserializer : XmlDeserializer<TargetFolder> {
		private FolderIdDeserializer folderIdDeserializer;
		public static TargetFolderDeserializer GetInstance(string name) {
			TargetFolderDeserializer instance = DeserializerRegistry.Find<TargetFolderDeserializer>(name);
			if (instance == null) {
				instance = new TargetFolderDeserializer(name);
				DeserializerRegistry.Register(instance);
			}
			return instance;
		}
		public TargetFolderDeserializer(string name) : base(name) {
		}
		public override void ReadElement(XmlReader reader, TargetFolder target) {
			if (ShouldSkipStart(reader)) ReadNext(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					switch (localName) {
						case "FolderId":
							// The deserializer is looked up at each match, so the field holds
							// nothing until a FolderId element is seen, and a second FolderId
							// replaces the first.
							folderIdDeserializer = FolderIdDeserializer.GetInstance("FolderId");
							target.FolderId = folderIdDeserializer.Deserialize(reader.ReadSubtree());
							SkipToEnd(reader, "FolderId");
							break;
					}
				}
				if (AdvanceAfterElement) ReadNext(reader);
			} while (MoveToNextElement(reader));
		}
	}
}
