/*
 * Fills an NUX request for an availability query from XML. TimeZone is parsed by an SOA reader
 * into FA. FreeBusyViewOptions is parsed by DXA into TF, and SuggestionsViewOptions by GXA into
 * MF. MailboxDataArray is walked as a subtree, and each MailboxData child is parsed by YXA into a
 * UBX array stored in PF. Any other element or attribute goes to the CKA base reader.
 */
namespace Rebex.Exchange {
	using System.Collections.Generic;
	using System.Xml;

	internal class GetUserAvailabilityReader : CZ<NUX> {
		readonly CKA baseReader;
		SOA timeZoneReader;
		YXA mailboxDataReader;
		DXA freeBusyOptionsReader;
		GXA suggestionsOptionsReader;

		public GetUserAvailabilityReader(string name)
			: base(name) {
			baseReader = CKA.EV(null);
		}

		public static GetUserAvailabilityReader GetInstance(string name) {
			GetUserAvailabilityReader instance = QZ.Z<GetUserAvailabilityReader>(name);
			if (instance == null) {
				instance = new GetUserAvailabilityReader(name);
				QZ.B(instance);
			}

			return instance;
		}

		public override void OV(XmlReader reader, NUX request) {
			if (NV(reader))
				XV(reader);

			do {

				if ((reader.NodeType == XmlNodeType.Element) ||
					(reader.NodeType == XmlNodeType.Attribute)) {

					switch (reader.LocalName) {

					case "TimeZone":
						// Each nested reader is fetched under the exact element name it parses,
						// and the field keeps the last one fetched.
						this.timeZoneReader = SOA.EV("TimeZone");
						request.FA = timeZoneReader.OV(reader.ReadSubtree());
						WV(reader, "TimeZone");
						break;

					case "MailboxDataArray":
						// The subtree reader is confined to MailboxDataArray and its descendants,
						// so the loop cannot run past the array's end tag.
						System.Xml.XmlReader subtree = reader.ReadSubtree();
						List<UBX> mailboxes = new List<UBX>();
						while (KV(subtree)) {
							if (reader.NodeType == XmlNodeType.Element) {
								switch (subtree.LocalName) {

								case "MailboxData":
									this.mailboxDataReader = YXA.EV("MailboxData");
									mailboxes.Add(mailboxDataReader.OV(subtree.ReadSubtree()));
									WV(reader, "MailboxData");
									break;
								}
							}

							XV(subtree);
						}

						// PF keeps the MailboxData entries in document order; an empty
						// MailboxDataArray gives an empty array.
						request.PF = mailboxes.ToArray();
						break;

					case "FreeBusyViewOptions":
						// The free/busy and suggestions options are separate elements with
						// separate readers; either may be absent, and its field is then left
						// unset.
						this.freeBusyOptionsReader = DXA.EV("FreeBusyViewOptions");
						request.TF = freeBusyOptionsReader.OV(reader.ReadSubtree());
						WV(reader, "FreeBusyViewOptions");
						break;

					case "SuggestionsViewOptions":
						this.suggestionsOptionsReader = GXA.EV("SuggestionsViewOptions");
						request.MF = suggestionsOptionsReader.OV(reader.ReadSubtree());
						WV(reader, "SuggestionsViewOptions");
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
