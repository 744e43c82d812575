/*
 * Parses an attendee element into an MHT. Mailbox is passed as a subtree to KEV, and ResponseType
 * goes through NOV.D. The three time values are parsed as DateTime, and each is paired with a
 * boolean that is set only after a successful read. The switch has no default branch, so other
 * names are ignored.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Rebex;
namespace Rebex.Exchange {
	internal class VWV : RO<MHT> {
		private KEV mailboxSerializer;
		public VWV(string
		name)
			: base(name){
		}
		public static VWV SB(string
		name) {
			VWV instance = FO.B<VWV>(name);
			if (instance == null) {
				instance = new VWV(name);
				FO.N(instance);
			}
			return instance;
		}
		public override void JB(XmlReader
		reader, MHT
		item) {
			if (LB(reader)) {
				GB(reader);
			}
			bool
			more;
			do {
				if (
					reader.NodeType == XmlNodeType.Element
					|| reader.NodeType == XmlNodeType.Attribute
				) {
					switch (
						reader.LocalName
					) {
						case "Mailbox": {
							mailboxSerializer = KEV.SB("Mailbox");
							item.D = mailboxSerializer.JB(
								reader.ReadSubtree()
							);
							QB(reader, "Mailbox");
							break;
						}
						case "ResponseType": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.J = NOV.D(
									reader.Value
								);
								item.L = true;
							}
							break;
						}
						case "LastResponseTime": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.C = Convert.ToDateTime(
									reader.Value
								);
								item.Q = true;
							}
							break;
						}
						case "ProposedStart": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								// Unlike LastResponseTime, the proposed times use XmlConvert with
								// RoundtripKind. A value ending in Z keeps Utc kind, and one with
								// no offset stays Unspecified instead of being shifted to local
								// time.
								item.M = XmlConvert.ToDateTime(
									reader.Value, XmlDateTimeSerializationMode.RoundtripKind
								);
								item.B = true;
							}
							break;
						}
						case "ProposedEnd": {
							if (!
								reader.IsEmptyElement
							) {
								reader.Read();
								item.N = XmlConvert.ToDateTime(
									reader.Value, XmlDateTimeSerializationMode.RoundtripKind
								);
								item.I = true;
							}
							break;
						}
					}
				}
				if (YB) {
					GB(reader);
				}
				more = FB(reader);
			} while (
				more
			);
		}
	}
}
