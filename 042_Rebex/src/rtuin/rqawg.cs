/*
 * Reads a target folder element into a ghxed object, keeping whichever of FolderId, AddressListId
 * or DistinguishedFolderId it meets in the single field ixgeq. Instances are cached by element
 * name through tjugs. pnnag loops over the reader's nodes and hands each recognised element,
 * through a subtree reader, to the serializer for its type.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace rtuin {
	internal class rqawg : dlzjm<ghxed> { 
		private dxyhv folderIdSerializer; // ewsns:FolderId
		private cbbbs addressListIdSerializer; // ewsns:AddressListId
		private zvhwo distinguishedFolderIdSerializer; // ewsns:DistinguishedFolderId
		/// <summary>
		/// Gets the instance of the class representing TargetFolderIdType element.
		/// </summary>
		public static rqawg uqdpa(string elementName) {
			// The cached instance for this element name is looked up first; a new one is built and
			// passed to tjugs.bxkbt only when that lookup gives null.
			rqawg instance = tjugs.dcvcu<rqawg>(elementName);
			if (instance == null) {
				instance = new rqawg(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		/// <summary>
		/// Initializes a new class instance.
		/// </summary>
		public rqawg(string elementName) : base(elementName) { 
		}

		/// <summary>
		/// Method loads the object's data from XmlReader.
		/// </summary>
		public override void pnnag(System.Xml.XmlReader reader, ghxed outObject) {
			if (lbfyj(reader))
				kauyc(reader);
			do { 
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) { 
					switch (reader.LocalName) { 
					// All three cases write the same field ixgeq, so if more than one of these
					// elements appears, the one read last is kept.
					case "FolderId":
						folderIdSerializer = dxyhv.mkjol("FolderId");
						outObject.ixgeq = folderIdSerializer.wfwje(reader.ReadSubtree());
						bhzob(reader, "FolderId");
						break;
					case "AddressListId":
						addressListIdSerializer = cbbbs.wavhu("AddressListId");
						outObject.ixgeq = addressListIdSerializer.wfwje(reader.ReadSubtree());
						bhzob(reader, "AddressListId");
						break;
					case "DistinguishedFolderId":
						distinguishedFolderIdSerializer = zvhwo.fwzyt("DistinguishedFolderId");
						outObject.ixgeq = distinguishedFolderIdSerializer.wfwje(reader.ReadSubtree());
						bhzob(reader, "DistinguishedFolderId");
						break;
					}
				}
			
				if (tmjpg) kauyc(reader);
			} while (xjgse(reader));
		}
	}
}
