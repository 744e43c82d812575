/*
 * Serves as the shared base reader for the state-definition readers, which pass their targets as
 * kksmw. Its loop only positions and advances the reader and assigns no field.
 */
namespace alvodor {
	internal class ItemChangeDescriptionReader : loqhh<kksmw> {
		public static ItemChangeDescriptionReader GetInstance(string name) {
			ItemChangeDescriptionReader instance = nddso.peips<ItemChangeDescriptionReader>(name);
			if (instance == null) {
				instance = new ItemChangeDescriptionReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		public ItemChangeDescriptionReader(string name) : base(name) {
		}

		/// <summary>
		/// The do-while still consumes nodes until ovvrv returns false, even though no node type is
		/// acted on.
		/// </summary>
		public override void uyzam(System.Xml.XmlReader reader, kksmw target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {
				if (ibdvv) {
					uzcoh(reader);
				}
			} while (ovvrv(reader));
		}
	}
}
