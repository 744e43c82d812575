/*
 * Fills a dstal target by forwarding every element or attribute node to an
 * ItemChangeDescriptionReader. Because dstal is passed where that reader expects a kksmw, dstal
 * must be assignable to kksmw.
 */
using System;
namespace alvodor {
	internal class DeleteFromFolderStateDefinitionReader : loqhh<dstal> {
		private ItemChangeDescriptionReader baseReader;

		public static DeleteFromFolderStateDefinitionReader GetInstance(string name) {
			DeleteFromFolderStateDefinitionReader instance = nddso.peips<DeleteFromFolderStateDefinitionReader>(name);
			if (instance == null) {
				instance = new DeleteFromFolderStateDefinitionReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		/// <summary>
		/// The base reader is fetched by GetInstance with a null name rather than constructed here.
		/// </summary>
		public DeleteFromFolderStateDefinitionReader(string name) : base(name) {
			baseReader = ItemChangeDescriptionReader.GetInstance((string)null);
		}

		public override void uyzam(System.Xml.XmlReader reader, dstal target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
				    reader.NodeType == System.Xml.XmlNodeType.Attribute) {
					_ = reader.LocalName;
					baseReader.uyzam(reader, target);
				}
				if (ibdvv) {
					uzcoh(reader);
				}
			} while (ovvrv(reader));
		}
	}
}
