using System;
using System.Xml;
using System.Xml.Serialization;

namespace rtuin {
	internal class wjjha : dlzjm<rvvpl> { 
		private rqawg targetFolderSerializer;

		/// <summary>
		/// Gets the instance of the class representing the element with the given name.
		/// </summary>
		public static wjjha dtwdk(string elementName) {
			wjjha instance = tjugs.dcvcu<wjjha>(elementName);
			if (instance == null) {
				instance = new wjjha(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		/// <summary>
		/// Initializes a new class instance.
		/// </summary>
		public wjjha(string elementName) : base(elementName) { 
			// This delegate is built once per instance with a null name and handles every child
			// other than Name.
			this.targetFolderSerializer = rqawg.uqdpa(null); 
		}

		/// <summary>
		/// Method loads the object's data from XmlReader.
		/// </summary>
		public override void pnnag(System.Xml.XmlReader reader, rvvpl outObject) {
			if (lbfyj(reader))
				kauyc(reader);
			do { 
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) { 
					switch (reader.LocalName) { 
					case "Name":
						// ReadContentAsString reads the text and moves the reader past it.
						outObject.qmkrc = reader.ReadContentAsString();
						break;
					default:
						// Non-Name children are parsed by the target folder serializer into the
						// same object, so rvvpl must also be accepted as ghxed.
						this.targetFolderSerializer.pnnag(reader, outObject);
						break;
					}
				}
			
				if (tmjpg) kauyc(reader);
			} while (xjgse(reader));
		}
	}
}
