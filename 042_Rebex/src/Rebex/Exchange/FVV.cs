/*
 * Fills an OGT from XML. DisplayName, GroupType and SmtpAddress are copied as strings;
 * ExchangeStoreId and ExtendedProperties are each handed as a subtree to a nested reader;
 * MemberCorrelationKey is read as a series of ItemId entries, each parsed by the TKV reader and
 * collected into an array stored in C. Other names are skipped.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex.Mail;

namespace Rebex.Exchange {
	internal class FVV : RO<OGT> {
		private TKV itemIdFormatter;
		private MVV extendedPropertiesFormatter;
		public FVV(string pName) : base(pName) {
		}

		public static new FVV SB(string pName) {
			FVV singleton = FO.B<FVV>(pName);
			if (singleton == null) {
				singleton = new FVV(pName);
				FO.N(singleton);
			}
			return singleton;
		}

		public override void JB(XmlReader reader, OGT item) {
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
						case "GroupType":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value2 = reader.Value;

								item.J = value2;
							}
							break;
						case "ExchangeStoreId":
							// The one TKV field serves both ExchangeStoreId and each ItemId,
							// refetched through SB with the matching name every time.
							itemIdFormatter = TKV.SB("ExchangeStoreId");
							item.L = itemIdFormatter.JB(reader.ReadSubtree());
							QB(reader, "ExchangeStoreId");
							break;
						case "MemberCorrelationKey":
							XmlReader subtreeElemectReaderB = reader.ReadSubtree();
							// The list starts empty, so a MemberCorrelationKey with no ItemId
							// children still sets C to a zero-length array instead of leaving it
							// unchanged.
							List<BLT> MemberCorrelationKey = new List<BLT>();

							// Loops while HB returns true on the subtree reader; GB is called on
							// that reader after every child, matched or not.
							while (HB(subtreeElemectReaderB)) {
								if (reader.NodeType == XmlNodeType.Element) {
									switch (subtreeElemectReaderB.LocalName) {
										case "ItemId":
											itemIdFormatter = TKV.SB("ItemId");
											MemberCorrelationKey.Add(itemIdFormatter.JB(subtreeElemectReaderB.ReadSubtree()));
											QB(reader, "ItemId");
											break;
										default:
											break;
									}
								}
								GB(subtreeElemectReaderB);
							}
							item.C = MemberCorrelationKey.ToArray();
							break;
						case "ExtendedProperties":
							extendedPropertiesFormatter = MVV.SB("ExtendedProperties");
							item.Q = extendedPropertiesFormatter.JB(reader.ReadSubtree());
							QB(reader, "ExtendedProperties");
							break;
						case "SmtpAddress":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value3 = reader.Value;

								item.M = value3;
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
