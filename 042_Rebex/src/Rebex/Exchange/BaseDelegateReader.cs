/*
 * Shared step behind the Add, Get, Remove and Update delegate readers. It parses a Mailbox element
 * with an MI reader into QF of a TLX request, and forwards every other element or attribute to a
 * CKA reader created under a null name.
 */
namespace Rebex.Exchange {
	using System.Xml;

	internal class BaseDelegateReader : ZZ {
		readonly CKA baseReader;
		MI emailAddressReader;

		public BaseDelegateReader(string name)
			: base(name) {
			baseReader = CKA.EV(null);
		}

		public static BaseDelegateReader GetInstance(string name) {
			BaseDelegateReader instance = QZ.Z<BaseDelegateReader>(name);
			if (instance == null) {
				instance = new BaseDelegateReader(name);
				QZ.B(instance);
			}

			return instance;
		}

		/// <summary>
		/// Reached from the default branch of each delegate reader, so QF is filled the same way
		/// for all four request types.
		/// </summary>
		public void ReadBase(XmlReader reader, TLX request) {
			if (NV(reader))
				XV(reader);

			do {

				if ((reader.NodeType == XmlNodeType.Element) ||
					(reader.NodeType == XmlNodeType.Attribute)) {

					switch (reader.LocalName) {

					case "Mailbox":
						this.emailAddressReader = MI.EV("Mailbox");
						request.QF = emailAddressReader.OV(reader.ReadSubtree());
						WV(reader, "Mailbox");
						break;

					default:
						baseReader.OV(reader, request);
						break;
					}
				}

				if (this.AV)
					XV(reader);
			}
			while (FV(reader));
		}
	}
}
