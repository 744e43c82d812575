/*
 * Reads a sehfv target from XML. OrganizerLocation and AttendeeLocation text is stored as raw
 * strings in jvnlh and lwqlh. Every other element or attribute node is forwarded to an
 * ItemChangeDescriptionReader, with the target passed as a kksmw.
 */
using System;
namespace alvodor {
	internal class LocationBasedStateDefinitionReader : loqhh<sehfv> {
		private ItemChangeDescriptionReader baseReader;

		public static LocationBasedStateDefinitionReader GetInstance(string name) {
			LocationBasedStateDefinitionReader instance = nddso.peips<LocationBasedStateDefinitionReader>(name);
			if (instance == null) {
				instance = new LocationBasedStateDefinitionReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		public LocationBasedStateDefinitionReader(string name) : base(name) {
			baseReader = ItemChangeDescriptionReader.GetInstance((string)null);
		}

		public override void uyzam(System.Xml.XmlReader reader, sehfv target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
				    reader.NodeType == System.Xml.XmlNodeType.Attribute) {
					string organizerLocation;
					string attendeeLocation;
					switch (reader.LocalName) {
						case "OrganizerLocation":
							// An empty element is skipped, so jvnlh keeps its earlier value
							// instead of becoming an empty string.
							if (reader.IsEmptyElement) {break;}
							// Read moves to the first child node, and its Value is taken as is,
							// with no trimming or conversion.
							reader.Read();
							organizerLocation = reader.Value;
							target.jvnlh = organizerLocation;
							break;
						case "AttendeeLocation":
							if (reader.IsEmptyElement) {break;}
							reader.Read();
							attendeeLocation = reader.Value;
							target.lwqlh = attendeeLocation;
							break;
						default:
							// Names not matched here are still forwarded, so one pass fills both
							// this type's fields and the shared ones.
							baseReader.uyzam(reader, target);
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
