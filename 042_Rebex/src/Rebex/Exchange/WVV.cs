/*
 * Fills an SGT from XML: a RetentionPolicyTags child is walked entry by entry, each
 * RetentionPolicyTag parsed by the DVV reader into an RGT and gathered into the array stored in
 * CV, while other element or attribute nodes go to the shared ZO reader.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex.Mail;

namespace Rebex.Exchange {
	internal class WVV : RO<SGT> {
		private ZO baseFormatter;
		private DVV retentionPolicyTagFormatter;
		public WVV(string pName) : base(pName) {
			this.baseFormatter = ZO.SB(null);
		}

		public static new WVV SB(string pName) {
			WVV singleton = FO.B<WVV>(pName);
			if (singleton == null) {
				singleton = new WVV(pName);
				FO.N(singleton);
			}
			return singleton;
		}

		public override void JB(XmlReader reader, SGT item) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "RetentionPolicyTags":
							XmlReader subtreeElemectReaderB = reader.ReadSubtree();
							// A fresh list per RetentionPolicyTags element means CV is replaced,
							// not extended, and is a zero-length array when no tag entries are
							// found.
							List<RGT> RetentionPolicyTags = new List<RGT>();

							while (HB(subtreeElemectReaderB)) {
								if (reader.NodeType == XmlNodeType.Element) {
									switch (subtreeElemectReaderB.LocalName) {
										case "RetentionPolicyTag":
											retentionPolicyTagFormatter = DVV.SB("RetentionPolicyTag");
											RetentionPolicyTags.Add(retentionPolicyTagFormatter.JB(subtreeElemectReaderB.ReadSubtree()));
											QB(reader, "RetentionPolicyTag");
											break;
										default:
											break;
									}
								}
								// Runs after every child of the subtree, matched or not.
								GB(subtreeElemectReaderB);
							}
							item.CV = RetentionPolicyTags.ToArray();
							break;
						default:
							this.baseFormatter.JB(reader, item);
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
