/*
 * Writes an nxttt value field by field as children in the types namespace, with no base
 * serializer, inside a wrapper element when roqst is set. Reference-typed fields are skipped when
 * null, and value-typed fields are each paired with a boolean that decides whether they are
 * written. String arrays become a container with one child per entry, and arrays of pydri become a
 * container whose entries are dispatched by exact runtime type to one of four id serializers. The
 * sequence of blocks fixes the order of children in the output.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;

namespace rtuin {
	internal class vuooz : fsdzc<nxttt> {
		public static vuooz ueoia(string elementName, string xmlNamespace) {
			vuooz existing = (vuooz)wdrjs.pbdvx<vuooz>(xmlNamespace + "/" + elementName);
			vuooz instance;
			if ((existing == null)) {
				instance = new vuooz(elementName, xmlNamespace);
				wdrjs.qcusm(instance);
			} else {
				instance = existing;
			}
			return instance;
		}
		
		/// <summary>
		/// These fields hold whichever serializer was fetched last and carry no state between
		/// calls; itemIdSerializer is reused for both the ConversationId and the ItemId element.
		/// </summary>
		private stewn itemIdSerializer;
		private ubeal recurringMasterItemIdSerializer;
		private ntjjc recurringMasterItemIdRangesSerializer;
		private syywr occurrenceItemIdSerializer;
		public vuooz(string elementName, string xmlNamespace) : 
				base(elementName, xmlNamespace) {
		}
		/// <summary>
		/// value must be non-null because its fields are read without a check; the writer ends
		/// after the wrapper, or after the last child when no wrapper is written.
		/// </summary>
		public override void yybsn(XmlWriter writer, nxttt value) {
			if ((this.roqst != null)) {
				writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}
			// ConversationId is written through the stewn id serializer under its own element
			// name; a null ouzzq writes nothing.
			if ((value.ouzzq != null)) {
				itemIdSerializer = stewn.aexij("ConversationId", "http://schemas.microsoft.com/exchange/services/2006/types");
				itemIdSerializer.yybsn(writer, value.ouzzq);
			}
			// ConversationTopic is handed to the string helper without a null test here, as are
			// InstanceKey and Preview further down, so whether a missing value produces an element
			// is left to vjliv.
			vjliv.vlxbk(writer, value.xhrwu, "ConversationTopic", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			// Each string array follows the same shape: null writes no container, an empty array
			// writes an empty container, and every entry, null included, is passed to the helper
			// as a String child; for example a two-name qygia writes UniqueRecipients with two
			// String children.
			if ((value.qygia != null)) {
				writer.WriteStartElement("t", "UniqueRecipients", "http://schemas.microsoft.com/exchange/services/2006/types");
				string[] items = value.qygia;
				for (int i=0; (i < items.Length); i = (i + 1)) {
					string item = items[i];
					vjliv.vlxbk(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
				}
				writer.WriteEndElement();
			}
			if ((value.sfwtl != null)) {
				// Global variants are separate arrays written independently, so a value may carry
				// GlobalUniqueRecipients without UniqueRecipients.
				writer.WriteStartElement("t", "GlobalUniqueRecipients", "http://schemas.microsoft.com/exchange/services/2006/types");
				string[] items = value.sfwtl;
				for (int i=0; (i < items.Length); i = (i + 1)) {
					string item = items[i];
					vjliv.vlxbk(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
				}
				writer.WriteEndElement();
			}
			if ((value.btvxq != null)) {
				writer.WriteStartElement("t", "UniqueUnreadSenders", "http://schemas.microsoft.com/exchange/services/2006/types");
				string[] items = value.btvxq;
				for (int i=0; (i < items.Length); i = (i + 1)) {
					string item = items[i];
					vjliv.vlxbk(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
				}
				writer.WriteEndElement();
			}
			if ((value.smhli != null)) {
				writer.WriteStartElement("t", "GlobalUniqueUnreadSenders", "http://schemas.microsoft.com/exchange/services/2006/types");
				string[] items = value.smhli;
				for (int i=0; (i < items.Length); i = (i + 1)) {
					string item = items[i];
					vjliv.vlxbk(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
				}
				writer.WriteEndElement();
			}
			if ((value.gydle != null)) {
				writer.WriteStartElement("t", "UniqueSenders", "http://schemas.microsoft.com/exchange/services/2006/types");
				string[] items = value.gydle;
				for (int i=0; (i < items.Length); i = (i + 1)) {
					string item = items[i];
					vjliv.vlxbk(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
				}
				writer.WriteEndElement();
			}
			if ((value.wwidw != null)) {
				writer.WriteStartElement("t", "GlobalUniqueSenders", "http://schemas.microsoft.com/exchange/services/2006/types");
				string[] items = value.wwidw;
				for (int i=0; (i < items.Length); i = (i + 1)) {
					string item = items[i];
					vjliv.vlxbk(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
				}
				writer.WriteEndElement();
			}
			// From here on the value-typed fields are guarded by a companion boolean rather than a
			// null test: tngnu is written as LastDeliveryTime only when dhxpn is true, and a false
			// flag drops the element whatever tngnu holds.
			if (value.dhxpn) {
				vjliv.yovxo(writer, value.tngnu, "LastDeliveryTime", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.hshlq) {
				vjliv.yovxo(writer, value.lcnrt, "GlobalLastDeliveryTime", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if ((value.miqay != null)) {
				// Categories and GlobalCategories use the same String-array shape as the recipient
				// lists.
				writer.WriteStartElement("t", "Categories", "http://schemas.microsoft.com/exchange/services/2006/types");
				string[] items = value.miqay;
				for (int i=0; (i < items.Length); i = (i + 1)) {
					string item = items[i];
					vjliv.vlxbk(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
				}
				writer.WriteEndElement();
			}
			if ((value.gfqmp != null)) {
				writer.WriteStartElement("t", "GlobalCategories", "http://schemas.microsoft.com/exchange/services/2006/types");
				string[] items = value.gfqmp;
				for (int i=0; (i < items.Length); i = (i + 1)) {
					string item = items[i];
					vjliv.vlxbk(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
				}
				writer.WriteEndElement();
			}
			// FlagStatus and the other fields written through oiknc follow the same flag rule;
			// each local field and its Global counterpart have independent flags, so either may
			// appear alone.
			if (value.nbtlp) {
				vjliv.oiknc(writer, value.hbjad, "FlagStatus", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.ibfbn) {
				vjliv.oiknc(writer, value.vvujo, "GlobalFlagStatus", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.sgrnl) {
				vjliv.eycbg(writer, value.skbpq, "HasAttachments", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.qfsej) {
				vjliv.eycbg(writer, value.ajbiv, "GlobalHasAttachments", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			// The counts and Size go through wtpxv, the same helper ryrby uses for Count.
			if (value.iivkv) {
				vjliv.wtpxv(writer, value.rplsk, "MessageCount", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.gbboo) {
				vjliv.wtpxv(writer, value.yqpgk, "GlobalMessageCount", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.kvkph) {
				vjliv.wtpxv(writer, value.auelm, "UnreadCount", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.dgjvz) {
				vjliv.wtpxv(writer, value.yjxwt, "GlobalUnreadCount", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.drftr) {
				vjliv.wtpxv(writer, value.ghvpu, "Size", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.guqed) {
				vjliv.wtpxv(writer, value.sluxo, "GlobalSize", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			// ItemClasses and GlobalItemClasses name each child ItemClass instead of String.
			if ((value.cotzq != null)) {
				writer.WriteStartElement("t", "ItemClasses", "http://schemas.microsoft.com/exchange/services/2006/types");
				string[] items = value.cotzq;
				for (int i=0; (i < items.Length); i = (i + 1)) {
					string item = items[i];
					vjliv.vlxbk(writer, item, "ItemClass", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
				}
				writer.WriteEndElement();
			}
			if ((value.tfjza != null)) {
				writer.WriteStartElement("t", "GlobalItemClasses", "http://schemas.microsoft.com/exchange/services/2006/types");
				string[] items = value.tfjza;
				for (int i=0; (i < items.Length); i = (i + 1)) {
					string item = items[i];
					vjliv.vlxbk(writer, item, "ItemClass", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
				}
				writer.WriteEndElement();
			}
			if (value.cmjuk) {
				vjliv.oiknc(writer, value.mohyt, "Importance", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.nazfw) {
				vjliv.oiknc(writer, value.ptdaz, "GlobalImportance", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			// Each pydri entry is matched by exact runtime type against four known types and
			// written under the matching element name, so one ItemIds container can mix ItemId,
			// OccurrenceItemId and recurring-master entries in array order. Entries of any other
			// type, including subclasses, write nothing, and a null entry throws at GetType().
			if ((value.opltj != null)) {
				writer.WriteStartElement("t", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/types");
				pydri[] items = value.opltj;
				for (int i=0; (i < items.Length); i = (i + 1)) {
					pydri item = items[i];
					// The four tests are exclusive, so the order in which they appear, which
					// differs between ItemIds, GlobalItemIds and DraftItemIds, does not affect the
					// output.
					if ((item.GetType() == typeof(gghrk))) {
						recurringMasterItemIdSerializer = ubeal.ibkcf("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						recurringMasterItemIdSerializer.yybsn(writer, ((gghrk)(item)));
					}
					if ((item.GetType() == typeof(rkais))) {
						recurringMasterItemIdRangesSerializer = ntjjc.nykvu("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
						recurringMasterItemIdRangesSerializer.yybsn(writer, ((rkais)(item)));
					}
					if ((item.GetType() == typeof(atauj))) {
						// atauj entries use the stewn serializer under the ItemId name, the same
						// serializer type that wrote ConversationId above.
						itemIdSerializer = stewn.aexij("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						itemIdSerializer.yybsn(writer, ((atauj)(item)));
					}
					if ((item.GetType() == typeof(kzpjq))) {
						occurrenceItemIdSerializer = syywr.ngdfx("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						occurrenceItemIdSerializer.yybsn(writer, ((kzpjq)(item)));
					}
				}
				writer.WriteEndElement();
			}
			// GlobalItemIds uses the same dispatch as ItemIds, only under a different container
			// name.
			if ((value.mvnxq != null)) {
				writer.WriteStartElement("t", "GlobalItemIds", "http://schemas.microsoft.com/exchange/services/2006/types");
				pydri[] items = value.mvnxq;
				for (int i=0; (i < items.Length); i = (i + 1)) {
					pydri item = items[i];
					if ((item.GetType() == typeof(rkais))) {
						recurringMasterItemIdRangesSerializer = ntjjc.nykvu("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
						recurringMasterItemIdRangesSerializer.yybsn(writer, ((rkais)(item)));
					}
					if ((item.GetType() == typeof(atauj))) {
						itemIdSerializer = stewn.aexij("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						itemIdSerializer.yybsn(writer, ((atauj)(item)));
					}
					if ((item.GetType() == typeof(kzpjq))) {
						occurrenceItemIdSerializer = syywr.ngdfx("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						occurrenceItemIdSerializer.yybsn(writer, ((kzpjq)(item)));
					}
					if ((item.GetType() == typeof(gghrk))) {
						recurringMasterItemIdSerializer = ubeal.ibkcf("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						recurringMasterItemIdSerializer.yybsn(writer, ((gghrk)(item)));
					}
				}
				writer.WriteEndElement();
			}
			// LastModifiedTime uses the same date helper as the delivery times and is guarded by
			// chuuo.
			if (value.chuuo) {
				vjliv.yovxo(writer, value.uoxbt, "LastModifiedTime", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			// InstanceKey goes through wcrer, a helper used nowhere else in these files, with no
			// guard.
			vjliv.wcrer(writer, value.swpcr, "InstanceKey", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			vjliv.vlxbk(writer, value.svqnx, "Preview", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			// NextPredictedAction, GroupingAction, MailboxScope and the icon indexes are each
			// written through oiknc only when their own flag is set.
			if (value.ikiwe) {
				vjliv.oiknc(writer, value.yibbj, "NextPredictedAction", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.krimk) {
				vjliv.oiknc(writer, value.bilnz, "GroupingAction", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.wkbyr) {
				vjliv.oiknc(writer, value.adnft, "MailboxScope", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.rlnmp) {
				vjliv.oiknc(writer, value.bsfij, "IconIndex", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.njkwl) {
				vjliv.oiknc(writer, value.vweoz, "GlobalIconIndex", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			// DraftItemIds repeats the id-list dispatch under its own container.
			if ((value.xvjwh != null)) {
				writer.WriteStartElement("t", "DraftItemIds", "http://schemas.microsoft.com/exchange/services/2006/types");
				pydri[] items = value.xvjwh;
				for (int i=0; (i < items.Length); i = (i + 1)) {
					pydri item = items[i];
					if ((item.GetType() == typeof(rkais))) {
						recurringMasterItemIdRangesSerializer = ntjjc.nykvu("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
						recurringMasterItemIdRangesSerializer.yybsn(writer, ((rkais)(item)));
					}
					if ((item.GetType() == typeof(kzpjq))) {
						occurrenceItemIdSerializer = syywr.ngdfx("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						occurrenceItemIdSerializer.yybsn(writer, ((kzpjq)(item)));
					}
					if ((item.GetType() == typeof(atauj))) {
						itemIdSerializer = stewn.aexij("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						itemIdSerializer.yybsn(writer, ((atauj)(item)));
					}
					if ((item.GetType() == typeof(gghrk))) {
						recurringMasterItemIdSerializer = ubeal.ibkcf("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						recurringMasterItemIdSerializer.yybsn(writer, ((gghrk)(item)));
					}
				}
				writer.WriteEndElement();
			}
			// HasIrm and GlobalHasIrm go through eycbg like HasAttachments, each behind its own
			// flag.
			if (value.sblwk) {
				vjliv.eycbg(writer, value.bedom, "HasIrm", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			if (value.rkufo) {
				vjliv.eycbg(writer, value.fcpuz, "GlobalHasIrm", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
			}
			// The wrapper is closed only under the same roqst test that opened it, which keeps
			// start and end elements balanced; roqst must not change during the call.
			if ((this.roqst != null)) {
				writer.WriteEndElement();
			}
		}
	}
}
