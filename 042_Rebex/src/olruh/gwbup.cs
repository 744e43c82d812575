/*
 * Reads an XML element into an sqoii. ItemId goes to moszv. The AppendToItemField, DeleteItemField
 * and SetItemField children of Updates become the array nqigx, and the ItemAttachment and
 * FileAttachment children of Attachments become cytli. MakeItemImmutable sets tttcr together with
 * its flag osuqk, and any other element or attribute goes to a qlqmm serializer. Nested
 * serializers are fetched by element name each time the element appears.
 */
using System.Collections.Generic;
using System.Xml;
using olruh;

namespace olruh {
	internal class gwbup : zbjej<sqoii> {
		/// <summary>
		/// Reuses the instance ydzdb.hoeuw returns for key, and creates and registers one with
		/// rfvip only when that lookup is null.
		/// </summary>
		public static gwbup nmouw (string key) {
			gwbup bi = ydzdb.hoeuw<gwbup> (key);
			if (bi == null) {
				bi = new gwbup (key);
				ydzdb.rfvip (bi);
			}
			return bi;
		}

		private qlqmm baseSerializer;
		private hcwhs itemIdSerializer;
		private fdvcl appendToItemFieldSerializer;
		private oijna deleteItemFieldSerializer;
		private wwzqc setItemFieldSerializer;
		private yuvik itemAttachmentSerializer;
		private msqei fileAttachmentSerializer;

		public gwbup (string key)
			:base(key) {
		    baseSerializer = qlqmm.eixhl (null);
		}

		/// <summary>
		/// Runs egilg first if dhxbx says so, then dispatches each element or attribute by name,
		/// calling egilg again when kbqdb is set, until clyfc returns false.
		/// </summary>
		public override void wkzpt (XmlReader reader , sqoii result) {
			if (dhxbx(reader))
				egilg (reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
					case "ItemId":
						itemIdSerializer = hcwhs.exnik ("ItemId");
						// Overwritten on every ItemId element, so the last one wins.
						result.moszv = itemIdSerializer.yfujs (reader.ReadSubtree ());
						thsfv (reader , "ItemId");
						break;
					case "Updates":
						XmlReader readerNel = reader.ReadSubtree ();
						// An Updates element with no matching children yields an empty array, and
						// a repeated Updates element replaces the earlier array.
						List<elpcu> collectionNel = new List<elpcu> ();
						while (ffiou (readerNel)) {
							if (reader.NodeType == XmlNodeType.Element) {
								switch (readerNel.LocalName) {
								case "AppendToItemField":
									appendToItemFieldSerializer = fdvcl.uzgoj ("AppendToItemField");
									collectionNel.Add (appendToItemFieldSerializer.yfujs (readerNel.ReadSubtree ()));
									thsfv (reader , "AppendToItemField");
									break;
								case "DeleteItemField":
									deleteItemFieldSerializer = oijna.bbssw ("DeleteItemField");
									collectionNel.Add (deleteItemFieldSerializer.yfujs (readerNel.ReadSubtree ()));
									thsfv (reader , "DeleteItemField");
									break;
								case "SetItemField":
									setItemFieldSerializer = wwzqc.jagvh ("SetItemField");
									collectionNel.Add (setItemFieldSerializer.yfujs (readerNel.ReadSubtree ()));
									thsfv (reader , "SetItemField");
									break;
								}
							}
							// Runs after every child, so a child with an unlisted name adds
							// nothing to nqigx.
							egilg (readerNel);
						}
						result.nqigx = collectionNel.ToArray ();
						break;
					case "Attachments":
						XmlReader readerUhs = reader.ReadSubtree ();
						List<yeluv> collectionUhs = new List<yeluv> ();
						// Same pattern as Updates: FileAttachment and ItemAttachment results share
						// one list, in document order.
						while (ffiou (readerUhs)) {
							if (reader.NodeType == XmlNodeType.Element) {
								switch (readerUhs.LocalName) {
								case "ItemAttachment":
									itemAttachmentSerializer = yuvik.xfjfg ("ItemAttachment");
									collectionUhs.Add (itemAttachmentSerializer.yfujs (readerUhs.ReadSubtree ()));
									thsfv (reader , "ItemAttachment");
									break;
								case "FileAttachment":
									fileAttachmentSerializer = msqei.nlqzm ("FileAttachment");
									collectionUhs.Add (fileAttachmentSerializer.yfujs (readerUhs.ReadSubtree ()));
									thsfv (reader , "FileAttachment");
									break;
								}
							}
							egilg (readerUhs);
						}
						result.cytli = collectionUhs.ToArray ();
						break;
					case "MakeItemImmutable":
						// An empty element such as <MakeItemImmutable/> has no text to read, so
						// tttcr and osuqk keep whatever they held.
						if (reader.IsEmptyElement)
							break;
						// Steps from the start tag onto its content, whose Value is the literal
						// text.
						reader.Read ();
						string valueZml = reader.Value;
						// XmlConvert.ToBoolean takes "true", "false", "1" and "0" in any case.
						result.tttcr = XmlConvert.ToBoolean (valueZml.ToLowerInvariant ());
						// Set only after the parse returns, so osuqk marks that a value was
						// actually read. For example, "TRUE" is lowered to "true", which gives
						// tttcr = true and osuqk = true.
						result.osuqk = true;
						break;
					default:
						baseSerializer.jbmic (reader , result);
						break;
					}
				}
				if (kbqdb)
					egilg (reader);
			} while (clyfc (reader));
		}
	}
}
