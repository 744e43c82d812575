/*
 * Fills a FolderSubtype by sending each element or attribute position to
 * FolderReader.ReadFolderElement, which does all the name matching; the FolderReader is looked up
 * once, under the null name, in the constructor and reused for every call.
 */
using System;
using System.Xml;

namespace Ews.Serialization {
	internal class FolderSubtypeDeserializer : XmlDeserializer<FolderSubtype> {
		private FolderReader folderReader;
		/// <summary>
		/// Find runs first, so a name registered earlier yields the existing instance rather than a
		/// new one.
		/// </summary>
		public static FolderSubtypeDeserializer GetInstance(string name) {
			FolderSubtypeDeserializer instance = DeserializerRegistry.Find<FolderSubtypeDeserializer>(name);
			if (instance == null) {
				instance = new FolderSubtypeDeserializer(name);
				DeserializerRegistry.Register(instance);
			}
			return instance;
		}
		public FolderSubtypeDeserializer(string name) : base(name) {
			folderReader = FolderReader.GetInstance(null);
		}
		public override void ReadElement(XmlReader reader, FolderSubtype target) {
			if (ShouldSkipStart(reader)) ReadNext(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					var localName = reader.LocalName;
					folderReader.ReadFolderElement(reader, target);
				}
				if (AdvanceAfterElement) ReadNext(reader);
			} while (MoveToNextElement(reader));
		}
	}
}
