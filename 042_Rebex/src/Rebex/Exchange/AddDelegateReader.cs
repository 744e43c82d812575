/*
 * Fills a DLX request from XML. A DelegateUsers list becomes an SWX array in ZF, with each
 * DelegateUser child parsed by a KG reader over its own subtree. DeliverMeetingRequests text is
 * turned into BF by HIA.O, and IF is set alongside it. Any other element or attribute goes to the
 * shared BaseDelegateReader, which parses Mailbox itself and passes everything else on to a CKA
 * reader.
 */
namespace Rebex.Exchange {
	using System.Collections.Generic;
	using System.Xml;

	internal class AddDelegateReader : CZ<DLX> {
		BaseDelegateReader baseReader;
		KG delegateUserReader;

		public AddDelegateReader(string name)
			: base(name) {
			// The base reader is obtained under a null name, the same way the other delegate
			// readers get theirs.
			baseReader = BaseDelegateReader.GetInstance(null);
		}

		public static AddDelegateReader GetInstance(string name) {
			// Only when QZ.Z returns null is a new instance built; it is then handed to QZ.B
			// before being returned.
			AddDelegateReader instance = QZ.Z<AddDelegateReader>(name);
			if (instance == null) {
				instance = new AddDelegateReader(name);
				QZ.B(instance);
			}

			return instance;
		}

		public override void OV(XmlReader reader, DLX request) {
			if (NV(reader))
				XV(reader);

			do {

				// Only element and attribute nodes reach the switch; other node types skip it
				// entirely.
				if ((reader.NodeType == XmlNodeType.Element) ||
					(reader.NodeType == XmlNodeType.Attribute)) {

					string mode;
					// Matching uses LocalName, so a namespace prefix does not change which case is
					// taken.
					switch (reader.LocalName) {

					case "DelegateUsers":
						System.Xml.XmlReader subtree = reader.ReadSubtree();
						List<SWX> users = new List<SWX>();
						while (KV(subtree)) {
							if (reader.NodeType == XmlNodeType.Element) {
								switch (subtree.LocalName) {

								case "DelegateUser":
									this.delegateUserReader = KG.EV("DelegateUser");
									users.Add(delegateUserReader.OV(subtree.ReadSubtree()));
									WV(reader, "DelegateUser");
									break;
								}
							}

							XV(subtree);
						}

						// ZF gets a new array each time DelegateUsers is read; with no
						// DelegateUser children it is an empty array, not null.
						request.ZF = users.ToArray();
						break;

					case "DeliverMeetingRequests":
						// A self-closing element has no text child, so the break leaves both BF
						// and IF as they were.
						if (reader.IsEmptyElement)
							break;

						reader.Read();
						mode = reader.Value;

						request.BF = HIA.O(mode);
						// IF is set only on this path, after a value was converted, so a missing
						// or self-closing element never sets it.
						request.IF = true;
						break;

					default:
						baseReader.ReadBase(reader, request);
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
