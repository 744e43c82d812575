/*
 * Parses a notification into a vohoa item. SubscriptionId, PreviousWatermark and MoreEvents are
 * read as text. Each event element is parsed by the sub-parser for its kind and appended to an
 * events list, with a matching afdhr code appended to a parallel kinds list. Both lists start from
 * the item's existing arrays and are written back as new arrays once the loop ends. Unknown
 * element names are skipped.
 */
using System.Collections.Generic;
using System.Xml;

namespace rtuin {
	internal class jrlzg : dlzjm<vohoa> {
		private hcyqu modifiedEventParser;

		private ecroo moveCopyEventParser;

		private wyxeo itemEventParser;

		private nvfym statusEventParser;

		public static jrlzg hzfuc(string p0) {
			jrlzg parser = tjugs.dcvcu<jrlzg>(p0);
			if (parser == null) {
				parser = new jrlzg(p0);
				tjugs.bxkbt(parser);
			}
			return parser;
		}

		public jrlzg(string elementName)
			: base(elementName) {
		}

		public override void pnnag(System.Xml.XmlReader reader, vohoa item) {
			if (this.lbfyj(reader)) {
				this.kauyc(reader);
			}
			// Because the current arrays are copied, repeated calls on the same item append events
			// rather than replace them. The index pairing between vqcjy and bcmwi holds only if
			// the two incoming arrays had the same length.
			List<hnvuv> events = item.vqcjy == null
				? new List<hnvuv>()
				: new List<hnvuv>(item.vqcjy);
			List<afdhr> eventKinds = item.bcmwi == null
				? new List<afdhr>()
				: new List<afdhr>(item.bcmwi);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
					case "SubscriptionId":
						// A self-closing element has no text child, so it is skipped and mcqqh
						// keeps its old value. For an open element with no text, Read lands on the
						// end tag, whose Value is an empty string.
						if (!reader.IsEmptyElement) {
							reader.Read();
							item.mcqqh = reader.Value;
						}
						break;
					case "PreviousWatermark":
						if (!reader.IsEmptyElement) {
							reader.Read();
							item.wnscm = reader.Value;
						}
						break;
					case "MoreEvents":
						if (!reader.IsEmptyElement) {
							reader.Read();
							// Convert.ToBoolean accepts "true" or "false" in any case but throws
							// FormatException on "1" or "0". exrhw is set only after a value has
							// parsed.
							item.khyfb = System.Convert.ToBoolean(reader.Value);
							item.exrhw = true;
						}
						break;
					case "ModifiedEvent":
						this.modifiedEventParser = hcyqu.idbgf("ModifiedEvent");
						events.Add((hnvuv)this.modifiedEventParser.wfwje(reader.ReadSubtree()));
						this.bhzob(reader, "ModifiedEvent");
						eventKinds.Add(afdhr.iaapy);
						break;
					case "MovedEvent":
						this.moveCopyEventParser = ecroo.zwwoe("MovedEvent");
						events.Add((hnvuv)this.moveCopyEventParser.wfwje(reader.ReadSubtree()));
						this.bhzob(reader, "MovedEvent");
						eventKinds.Add(afdhr.grtnn);
						break;
					case "NewMailEvent":
						// NewMail, Created, Deleted and FreeBusyChanged events all come from the
						// wyxeo parser type, and Moved and Copied from ecroo, so the afdhr code is
						// what tells them apart later.
						this.itemEventParser = wyxeo.rzlge("NewMailEvent");
						events.Add((hnvuv)this.itemEventParser.wfwje(reader.ReadSubtree()));
						this.bhzob(reader, "NewMailEvent");
						eventKinds.Add(afdhr.tltqm);
						break;
					case "CreatedEvent":
						this.itemEventParser = wyxeo.rzlge("CreatedEvent");
						events.Add((hnvuv)this.itemEventParser.wfwje(reader.ReadSubtree()));
						this.bhzob(reader, "CreatedEvent");
						eventKinds.Add(afdhr.gzqao);
						break;
					case "CopiedEvent":
						this.moveCopyEventParser = ecroo.zwwoe("CopiedEvent");
						events.Add((hnvuv)this.moveCopyEventParser.wfwje(reader.ReadSubtree()));
						this.bhzob(reader, "CopiedEvent");
						eventKinds.Add(afdhr.lnzud);
						break;
					case "DeletedEvent":
						this.itemEventParser = wyxeo.rzlge("DeletedEvent");
						events.Add((hnvuv)this.itemEventParser.wfwje(reader.ReadSubtree()));
						this.bhzob(reader, "DeletedEvent");
						eventKinds.Add(afdhr.zsvyn);
						break;
					case "FreeBusyChangedEvent":
						this.itemEventParser = wyxeo.rzlge("FreeBusyChangedEvent");
						events.Add((hnvuv)this.itemEventParser.wfwje(reader.ReadSubtree()));
						this.bhzob(reader, "FreeBusyChangedEvent");
						eventKinds.Add(afdhr.cipqh);
						break;
					case "StatusEvent":
						this.statusEventParser = nvfym.stbne("StatusEvent");
						events.Add(this.statusEventParser.wfwje(reader.ReadSubtree()));
						this.bhzob(reader, "StatusEvent");
						eventKinds.Add(afdhr.spilz);
						break;
					}
				}
				if (this.tmjpg) {
					this.kauyc(reader);
				}
			} while (this.xjgse(reader));
			item.vqcjy = events.ToArray();
			item.bcmwi = eventKinds.ToArray();
		}
	}
}
