/*
 * Folder-id elements come from a shared cache keyed by change key and id, are created and
 * registered on a miss, and write themselves as XML; the dated kind adds a StartDate child.
 */
using System.Xml;

namespace pndmn {
	internal class FolderIdElement : fpmpq {
		public static FolderIdElement GetOrCreate (string id, string changekey) {
			// The key puts the change key first, so id "A" with change key "B" is looked up as
			// "B/A".
			FolderIdElement instance = kelvn.aocue<FolderIdElement>(changekey + "/" + id);
			if (instance == null) {
				instance = new FolderIdElement(id, changekey);
				kelvn.oxhkp(instance);
			}
			return instance;
		}

		public FolderIdElement (string id, string changekey) : base(id, changekey) {}

		public void WriteTo (XmlWriter writer, hrppi context) {
			// Using the same iejdl check as the end tag keeps the start and end tags paired.
			if (iejdl != null) writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);

			if (iejdl != null) writer.WriteEndElement();
		}
	}

	internal class DatedFolderIdElement : fpmpq {
		public static DatedFolderIdElement GetOrCreate (string id, string changekey) {
			DatedFolderIdElement instance = kelvn.aocue<DatedFolderIdElement>(changekey + "/" + id);
			if (instance == null) {
				instance = new DatedFolderIdElement(id, changekey);
				kelvn.oxhkp(instance);
			}
			return instance;
		}

		public DatedFolderIdElement (string id, string changekey) : base(id, changekey) {}

		public void WriteTo (XmlWriter writer, gmrrn context) {
			if (iejdl != null) writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);

			// StartDate is written even when no wrapper element was opened.
			awbry.tfkhc(writer, context.mczxv, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", mnazj.xjbys);

			if (iejdl != null) writer.WriteEndElement();
		}
	}
}
