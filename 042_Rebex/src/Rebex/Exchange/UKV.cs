/*
 * Fills an LGT from XML by matching each child element or attribute name against a fixed set. Most
 * values are copied as plain strings; CallStartTime and CreationTime are parsed as dates,
 * CallDuration as an int, and AudioQualityMetrics is handed as a subtree to the ZKV reader, with
 * the result stored in HV. Names outside the set are skipped, and an empty element leaves its
 * field as before. There is no fallback to a shared ZO reader, unlike the readers here that hold
 * one.
 */
using System;
using System.Xml;
using System.Globalization;
using Rebex.Mail;

namespace Rebex.Exchange {
	internal class UKV : RO<LGT> {
		private ZKV audioQualityMetricsFormatter;
		public UKV(string pName) : base(pName) {
		}

		public static new UKV SB(string pName) {
			UKV singleton = FO.B<UKV>(pName);
			if (singleton == null) {
				singleton = new UKV(pName);
				FO.N(singleton);
			}
			return singleton;
		}

		public override void JB(XmlReader reader, LGT item) {
			if (LB(reader)) {
				GB(reader);
			}
			// Each pass handles the node at the current position; when YB is true GB is called,
			// and the loop continues while FB returns true. The do form means the first node is
			// examined before FB is ever called.
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "CallStartTime":
							if (!reader.IsEmptyElement) {
								// Read moves from the start tag to its first child, whose Value is
								// the text used below; an IsEmptyElement start tag has no child,
								// so the branch is skipped.
								reader.Read();
								string value1 = reader.Value;

								// Convert.ToDateTime uses the invariant culture and throws
								// FormatException on text it cannot parse.
								item.D = Convert.ToDateTime(value1, CultureInfo.InvariantCulture);
							}
							break;
						case "CallType":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value2 = reader.Value;

								// String fields are stored exactly as read, with no trimming or
								// checking; a later element with the same name overwrites the
								// earlier value.
								item.J = value2;
							}
							break;
						case "CallIdentity":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value3 = reader.Value;

								item.L = value3;
							}
							break;
						case "ParentCallIdentity":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value4 = reader.Value;

								item.C = value4;
							}
							break;
						case "UMServerName":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value5 = reader.Value;

								item.Q = value5;
							}
							break;
						case "DialPlanGuid":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value6 = reader.Value;

								item.M = value6;
							}
							break;
						case "DialPlanName":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value7 = reader.Value;

								item.B = value7;
							}
							break;
						case "CallDuration":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value8 = reader.Value;

								// Convert.ToInt32 takes whole numbers only: "125" gives 125, while
								// "12.5" or text beyond the Int32 range throws.
								item.N = Convert.ToInt32(value8);
							}
							break;
						case "IPGatewayAddress":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value9 = reader.Value;

								item.I = value9;
							}
							break;
						case "IPGatewayName":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value10 = reader.Value;

								item.U = value10;
							}
							break;
						case "GatewayGuid":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value11 = reader.Value;

								item.O = value11;
							}
							break;
						case "CalledPhoneNumber":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value12 = reader.Value;

								item.KV = value12;
							}
							break;
						case "CallerPhoneNumber":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value13 = reader.Value;

								item.VV = value13;
							}
							break;
						case "OfferResult":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value14 = reader.Value;

								item.EV = value14;
							}
							break;
						case "DropCallReason":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value15 = reader.Value;

								item.TV = value15;
							}
							break;
						case "ReasonForCall":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value16 = reader.Value;

								item.WV = value16;
							}
							break;
						case "TransferredNumber":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value17 = reader.Value;

								item.DV = value17;
							}
							break;
						case "DialedString":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value18 = reader.Value;

								item.JV = value18;
							}
							break;
						case "CallerMailboxAlias":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value19 = reader.Value;

								item.YV = value19;
							}
							break;
						case "CalleeMailboxAlias":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value20 = reader.Value;

								item.LV = value20;
							}
							break;
						case "CallerLegacyExchangeDN":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value21 = reader.Value;

								item.GV = value21;
							}
							break;
						case "CalleeLegacyExchangeDN":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value22 = reader.Value;

								item.CV = value22;
							}
							break;
						case "AutoAttendantName":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value23 = reader.Value;

								item.QV = value23;
							}
							break;
						case "AudioQualityMetrics":
							// The ZKV reader parses its floats with the invariant culture; the
							// value it returns replaces HV, and QB is then called on the outer
							// reader with the same element name.
							audioQualityMetricsFormatter = ZKV.SB("AudioQualityMetrics");
							item.HV = audioQualityMetricsFormatter.JB(reader.ReadSubtree());
							QB(reader, "AudioQualityMetrics");
							break;
						case "CreationTime":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value24 = reader.Value;

								// Parsed the same way as CallStartTime, so unparsable text throws
								// here as well.
								item.FV = Convert.ToDateTime(value24, CultureInfo.InvariantCulture);
							}
							break;
						// Unknown names land here and change nothing, so extra elements in the
						// input are tolerated.
						default:
							break;
					}
				}
				if (YB) {
					GB(reader);
				}
			} while (FB(reader));
		}
	}
}
