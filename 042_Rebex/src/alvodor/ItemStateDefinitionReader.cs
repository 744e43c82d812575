/*
 * Reads an httjb target whose cvody field takes one of three state-definition kinds. Each kind is
 * parsed from its own subtree by the matching reader, which is fetched by element name. Unknown
 * names are ignored.
 */
using System;
namespace alvodor {
	internal class ItemStateDefinitionReader : loqhh<httjb> {
		/// <summary>
		/// The three reader fields are assigned only when their element is met, so they are null
		/// until then.
		/// </summary>
		private DeleteFromFolderStateDefinitionReader deleteFromFolderReader;

		private DeletedOccurrenceStateDefinitionReader deletedOccurrenceReader;

		private LocationBasedStateDefinitionReader locationBasedReader;

		public static ItemStateDefinitionReader GetInstance(string name) {
			ItemStateDefinitionReader instance = nddso.peips<ItemStateDefinitionReader>(name);
			if (instance == null) {
				instance = new ItemStateDefinitionReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		public ItemStateDefinitionReader(string name) : base(name) {
		}

		public override void uyzam(System.Xml.XmlReader reader, httjb target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
				    reader.NodeType == System.Xml.XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						// All three cases write the same field cvody; if the input holds more than
						// one definition, the last one read replaces the others.
						case "DeleteFromFolderStateDefinition":
							deleteFromFolderReader = DeleteFromFolderStateDefinitionReader.GetInstance("DeleteFromFolderStateDefinition");
							// vccpr reads only the element's own subtree, and uugem is then given
							// the same element name to finish that element on the outer reader.
							target.cvody = deleteFromFolderReader.vccpr(reader.ReadSubtree());
							uugem(reader, "DeleteFromFolderStateDefinition");
							break;
						case "DeletedOccurrenceStateDefinition":
							deletedOccurrenceReader = DeletedOccurrenceStateDefinitionReader.GetInstance("DeletedOccurrenceStateDefinition");
							target.cvody = deletedOccurrenceReader.vccpr(reader.ReadSubtree());
							uugem(reader, "DeletedOccurrenceStateDefinition");
							break;
						case "LocationBasedStateDefinition":
							locationBasedReader = LocationBasedStateDefinitionReader.GetInstance("LocationBasedStateDefinition");
							target.cvody = locationBasedReader.vccpr(reader.ReadSubtree());
							uugem(reader, "LocationBasedStateDefinition");
							break;
						// Names other than the three definitions are skipped and are not forwarded
						// to any base reader.
						default:
							break;
					}
				}
				if (ibdvv) {
					uzcoh(reader);
				}
			} while (ovvrv(reader));
		}
	}
}
