/*
 * Fills a GGT from XML by matching child names: NMOS, its three degradation figures, Jitter,
 * PacketLoss, RoundTrip, BurstDensity and BurstDuration are stored as floats, AudioCodec is kept
 * as a string, and other names are skipped. An empty element leaves its field unchanged.
 */
using System;
using System.Globalization;
using System.Xml;
using Rebex.Mail;

namespace Rebex.Exchange {
	internal class ZKV : RO<GGT> {
		public ZKV(string pName) : base(pName) {
		}

		/// <summary>
		/// Returns the instance FO.B gives for pName; only when that is null is a new ZKV built,
		/// passed to FO.N and returned.
		/// </summary>
		public static new ZKV SB(string pName) {
			ZKV singleton = FO.B<ZKV>(pName);
			if (singleton == null) {
				singleton = new ZKV(pName);
				FO.N(singleton);
			}
			return singleton;
		}

		/// <summary>
		/// Reads audio quality figures; every numeric field goes through Convert.ToSingle with the
		/// invariant culture, so "4.2" parses the same whatever the current decimal separator.
		/// </summary>
		public override void JB(XmlReader reader, GGT item) {
			if (LB(reader)) {
				GB(reader);
			}
			// The loop body runs before FB is first called, so the node the reader sits on after
			// the LB check is examined first.
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "NMOS":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value1 = reader.Value;

								// Convert.ToSingle rounds to the nearest float, so "0.1" is stored
								// as the closest float rather than exactly 0.1; non-numeric text
								// throws FormatException.
								item.D = Convert.ToSingle(value1, CultureInfo.InvariantCulture);
							}
							break;
						case "NMOSDegradation":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value2 = reader.Value;

								item.J = Convert.ToSingle(value2, CultureInfo.InvariantCulture);
							}
							break;
						case "NMOSDegradationPacketLoss":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value3 = reader.Value;

								item.L = Convert.ToSingle(value3, CultureInfo.InvariantCulture);
							}
							break;
						case "NMOSDegradationJitter":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value4 = reader.Value;

								item.C = Convert.ToSingle(value4, CultureInfo.InvariantCulture);
							}
							break;
						case "Jitter":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value5 = reader.Value;

								item.Q = Convert.ToSingle(value5, CultureInfo.InvariantCulture);
							}
							break;
						case "PacketLoss":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value6 = reader.Value;

								item.M = Convert.ToSingle(value6, CultureInfo.InvariantCulture);
							}
							break;
						case "RoundTrip":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value7 = reader.Value;

								item.B = Convert.ToSingle(value7, CultureInfo.InvariantCulture);
							}
							break;
						case "BurstDensity":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value8 = reader.Value;

								item.N = Convert.ToSingle(value8, CultureInfo.InvariantCulture);
							}
							break;
						case "BurstDuration":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value9 = reader.Value;

								item.I = Convert.ToSingle(value9, CultureInfo.InvariantCulture);
							}
							break;
						case "AudioCodec":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value10 = reader.Value;

								// The codec name is the only non-numeric field and is stored as
								// read.
								item.U = value10;
							}
							break;
						default:
							break;
					}
				}
				// After each node, GB is called only when YB is true; FB then decides whether
				// another pass runs.
				if (YB) {
					GB(reader);
				}
			} while (FB(reader));
		}
	}
}
