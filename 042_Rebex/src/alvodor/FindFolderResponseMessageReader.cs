/*
 * Fills a pvxkw target by passing each element node to an ntyao reader through utazs and storing
 * the result in tlccr. The ntyao reader is obtained once in the constructor with a null name.
 */
namespace alvodor {
	internal class FindFolderResponseMessageReader : loqhh<pvxkw> {
		private ntyao messageReader;

		public static FindFolderResponseMessageReader GetInstance(string name) {
			FindFolderResponseMessageReader instance = nddso.peips<FindFolderResponseMessageReader>(name);
			if (instance == null) {
				instance = new FindFolderResponseMessageReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		public FindFolderResponseMessageReader(string name) : base(name) {
			messageReader = ntyao.cbgah((string)null);
		}

		public override void uyzam(System.Xml.XmlReader reader, pvxkw target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {
				// Attribute nodes are not taken here, and each element overwrites tlccr, so when
				// two elements are visited the second one's result is kept.
				if (reader.NodeType == System.Xml.XmlNodeType.Element) {
					target.tlccr = messageReader.utazs(reader);
				}
				if (ibdvv) {
					uzcoh(reader);
				}
			} while (ovvrv(reader));
		}
	}
}
