/*
 * Fills an MLX request from XML in the same way AddDelegateReader fills a DLX. DelegateUsers
 * becomes an SWX array in ZF through KG readers. DeliverMeetingRequests text is converted by HIA.O
 * into BF, and IF is set alongside it. Any other element or attribute goes to BaseDelegateReader,
 * which parses Mailbox into QF and passes the rest on to CKA.
 */
namespace Rebex.Exchange {
	using System.Collections.Generic;
	using System.Xml;

	internal class UpdateDelegateReader : CZ<MLX> {
		BaseDelegateReader baseReader;
		KG delegateUserReader;

		public UpdateDelegateReader(string name)
			: base(name) {
			baseReader = BaseDelegateReader.GetInstance(null);
		}

		public static UpdateDelegateReader GetInstance(string name) {
			UpdateDelegateReader instance = QZ.Z<UpdateDelegateReader>(name);
			if (instance == null) {
				instance = new UpdateDelegateReader(name);
				QZ.B(instance);
			}

			return instance;
		}

		public override void OV(XmlReader reader, MLX request) {
			if (NV(reader))
				XV(reader);

			do {

				if ((reader.NodeType == XmlNodeType.Element) ||
					(reader.NodeType == XmlNodeType.Attribute)) {

					string mode;
					switch (reader.LocalName) {

					case "DelegateUsers":
						System.Xml.XmlReader subtree = reader.ReadSubtree();
						List<SWX> users = new List<SWX>();
						while (KV(subtree)) {
							if (reader.NodeType == XmlNodeType.Element) {
								// Only DelegateUser children are parsed; other child names add
								// nothing to the list.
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

						// ZF is replaced by a new array; a DelegateUsers element with no
						// DelegateUser children yields an empty array.
						request.ZF = users.ToArray();
						break;

					case "DeliverMeetingRequests":
						// With a self-closing element the break leaves both BF and IF unchanged.
						if (reader.IsEmptyElement)
							break;

						reader.Read();
						mode = reader.Value;

						request.BF = HIA.O(mode);
						// IF is set only here, after BF was converted, so a missing
						// DeliverMeetingRequests never sets it.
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
