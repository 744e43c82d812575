/*
 * Fills an RGT from an XML element by matching each child element or attribute name and converting
 * its text. DisplayName, RetentionId and Description are stored as strings, RetentionPeriod as an
 * int, IsVisible, OptedInto and IsArchive as booleans, and Type and RetentionAction as the results
 * of VOV.D and EOV.D. Other names are ignored, and an empty element leaves its field as it was.
 */
using System;
using System.Xml;
using Rebex.Mail;

namespace Rebex.Exchange {
	internal class DVV : RO<RGT> {
		public DVV(string pName) : base(pName) {
		}

		public static new DVV SB(string pName) {
			DVV singleton = FO.B<DVV>(pName);
			if (singleton == null) {
				singleton = new DVV(pName);
				FO.N(singleton);
			}
			return singleton;
		}

		public override void JB(XmlReader reader, RGT item) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "DisplayName":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value1 = reader.Value;

								item.D = value1;
							}
							break;
						case "RetentionId":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value2 = reader.Value;

								item.J = value2;
							}
							break;
						case "RetentionPeriod":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value3 = reader.Value;

								// Convert.ToInt32 parses whole numbers: "30" gives 30, while
								// non-numeric text throws FormatException and a value beyond the
								// Int32 range throws OverflowException.
								item.L = Convert.ToInt32(value3);
							}
							break;
						case "Type":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value4 = reader.Value;

								item.C = VOV.D(value4);
							}
							break;
						case "RetentionAction":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value5 = reader.Value;

								item.Q = EOV.D(value5);
							}
							break;
						case "Description":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value6 = reader.Value;

								item.M = value6;
							}
							break;
						case "IsVisible":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value7 = reader.Value;

								// Convert.ToBoolean accepts "true" or "false" in any letter case;
								// other text, including "1", throws FormatException.
								item.B = Convert.ToBoolean(value7);
							}
							break;
						case "OptedInto":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value8 = reader.Value;

								item.N = Convert.ToBoolean(value8);
							}
							break;
						case "IsArchive":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value9 = reader.Value;

								item.I = Convert.ToBoolean(value9);
							}
							break;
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
