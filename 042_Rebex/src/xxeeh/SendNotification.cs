/*
 * Writes item identifiers, predictions, occurrence ranges, PIN information and response messages
 * to an XmlWriter. Each serializer comes from a static GetInstance that looks in a shared cache
 * keyed by namespace plus "/" plus element name, and creates and registers a new one on a miss.
 * Each mrrhq opens its own wrapper element only when its element name (zimpc) is non-null.
 * Instances built with a null name write their fields straight into whatever element the caller
 * has open. Composite serializers first call such nameless serializers, so inherited fields come
 * before the type's own fields, then optional children or collections.
 */
using System;
using System.Xml;
using System.Xml.Schema;
namespace xxeeh
{
	/// <summary>
	/// Writes a yazwx as an optional ItemId child, then Intent, ItemVersion and WouldRepair, and
	/// PredictedAction only when its gate flag is set.
	/// </summary>
	internal class PredictionSerializer : sqdeb<yazwx> {
		private ItemIdSerializer itemIdSerializer;
		public static PredictionSerializer GetInstance(string elementName, string xmlNamespace) {
			// The cache key is xmlNamespace + "/" + elementName. A null elementName concatenates
			// as empty, so all nameless instances for one namespace share the key ending in "/".
			// On a miss the new instance is registered with zisuh.gbcdu, so later calls with the
			// same pair find it; every GetInstance below follows this pattern.
			PredictionSerializer found = zisuh.wrqqn<PredictionSerializer>(xmlNamespace + "/" + elementName);
			PredictionSerializer serializer = found;
			if (serializer == null) {
				serializer = new PredictionSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		public PredictionSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace) {
		}
		/// <summary>
		/// The order of the writes sets the element order in the output. The wrapper start and the
		/// closing WriteEndElement are guarded by the same zimpc test, so they stay balanced as
		/// long as zimpc does not change during the call.
		/// </summary>
		public override void mrrhq(XmlWriter writer, yazwx value) {
			if (zimpc != null) {
				writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			}
			// A null wqeqy leaves out the ItemId element entirely instead of writing an empty one.
			if (value.wqeqy != null) {
				// The field is refetched from the cache on each call. Because this lookup passes
				// the name "ItemId", that serializer writes its own enclosing ItemId element in
				// the types namespace.
				this.itemIdSerializer = ItemIdSerializer.GetInstance("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.itemIdSerializer.mrrhq(writer, value.wqeqy);
			}
			// The Intent, ItemVersion, WouldRepair and PredictedAction writes pass psgpe.yshws,
			// whereas the id serializers below pass psgpe.bsajy.
			ylrii.kivny(writer, value.jhvpl, "Intent", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
			ylrii.kivny(writer, value.zsusb, "ItemVersion", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
			ylrii.qazrt(writer, value.ylnve, "WouldRepair", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
			// jnaoq gates PredictedAction: when it is false, kbhsj is not written whatever its
			// value. kbhsj is cast to Enum so the shared helper rjvsn can take it.
			if (value.jnaoq) {
				ylrii.rjvsn(writer, (Enum)value.kbhsj, "PredictedAction", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
			}
			if (zimpc != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes an rollb as the fields of a nameless kqbay serializer followed by Id and ChangeKey.
	/// </summary>
	internal class ItemIdSerializer : sqdeb<rollb> {
		private kqbay baseIdSerializer;
		public static ItemIdSerializer GetInstance(string elementName, string xmlNamespace) {
			ItemIdSerializer found = zisuh.wrqqn<ItemIdSerializer>(xmlNamespace + "/" + elementName);
			ItemIdSerializer serializer = found;
			if (serializer == null) {
				serializer = new ItemIdSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		public ItemIdSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace) {
			// The null element name means this kqbay instance opens no wrapper, so its output
			// lands inside this serializer's element.
			this.baseIdSerializer = kqbay.bbjks(null, xmlNamespace);
		}
		public override void mrrhq(XmlWriter writer, rollb value) {
			if (zimpc != null) {
				writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			}
			// The rollb value is passed to the kqbay serializer's ybypx. Those fields must come
			// first because they precede Id and ChangeKey in the output.
			this.baseIdSerializer.ybypx(writer, value);
			ylrii.zvqnb(writer, value.jesiu, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
			ylrii.zvqnb(writer, value.dadwy, "ChangeKey", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
			if (zimpc != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Same layout as ItemIdSerializer, writing OccurrenceId and ChangeKey after the kqbay base
	/// fields.
	/// </summary>
	internal class RecurringMasterItemIdSerializer : sqdeb<rurby> {
		private kqbay baseIdSerializer;
		public static RecurringMasterItemIdSerializer GetInstance(string elementName, string xmlNamespace) {
			RecurringMasterItemIdSerializer found = zisuh.wrqqn<RecurringMasterItemIdSerializer>(xmlNamespace + "/" + elementName);
			RecurringMasterItemIdSerializer serializer = found;
			if (serializer == null) {
				serializer = new RecurringMasterItemIdSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		public RecurringMasterItemIdSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace) {
			this.baseIdSerializer = kqbay.bbjks(null, xmlNamespace);
		}
		public override void mrrhq(XmlWriter writer, rurby value) {
			if (zimpc != null) {
				writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			}
			// The base fields are written before OccurrenceId, so inherited content always comes
			// first.
			this.baseIdSerializer.ybypx(writer, value);
			ylrii.zvqnb(writer, value.sfqwy, "OccurrenceId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
			ylrii.zvqnb(writer, value.hagix, "ChangeKey", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
			if (zimpc != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes the kqbay base fields, then RecurringMasterId, ChangeKey and InstanceIndex, all
	/// without any presence check.
	/// </summary>
	internal class OccurrenceItemIdSerializer : sqdeb<fkivq> {
		private kqbay baseIdSerializer;
		public static OccurrenceItemIdSerializer GetInstance(string elementName, string xmlNamespace) {
			OccurrenceItemIdSerializer found = zisuh.wrqqn<OccurrenceItemIdSerializer>(xmlNamespace + "/" + elementName);
			OccurrenceItemIdSerializer serializer = found;
			if (serializer == null) {
				serializer = new OccurrenceItemIdSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		public OccurrenceItemIdSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace) {
			this.baseIdSerializer = kqbay.bbjks(null, xmlNamespace);
		}
		public override void mrrhq(XmlWriter writer, fkivq value) {
			if (zimpc != null) {
				writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			}
			this.baseIdSerializer.ybypx(writer, value);
			ylrii.zvqnb(writer, value.phvqh, "RecurringMasterId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
			ylrii.zvqnb(writer, value.ehgwt, "ChangeKey", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
			// InstanceIndex goes through kivny, unlike the two string-like fields above, which use
			// zvqnb.
			ylrii.kivny(writer, value.inila, "InstanceIndex", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
			if (zimpc != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes the kqbay base fields followed by RootItemId and RootItemChangeKey.
	/// </summary>
	internal class RootItemIdSerializer : sqdeb<dstlm> {
		private kqbay baseIdSerializer;
		public static RootItemIdSerializer GetInstance(string elementName, string xmlNamespace) {
			RootItemIdSerializer found = zisuh.wrqqn<RootItemIdSerializer>(xmlNamespace + "/" + elementName);
			RootItemIdSerializer serializer = found;
			if (serializer == null) {
				serializer = new RootItemIdSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		public RootItemIdSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace) {
			this.baseIdSerializer = kqbay.bbjks(null, xmlNamespace);
		}
		public override void mrrhq(XmlWriter writer, dstlm value) {
			if (zimpc != null) {
				writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			}
			this.baseIdSerializer.ybypx(writer, value);
			ylrii.zvqnb(writer, value.ewhsq, "RootItemId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
			ylrii.zvqnb(writer, value.euaip, "RootItemChangeKey", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
			if (zimpc != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes the kqbay base fields and Id. AttachmentIdSerializer reuses a nameless instance of
	/// this class to lay down these fields inside its own element.
	/// </summary>
	internal class RequestAttachmentIdSerializer : sqdeb<vcuvd> {
		private kqbay baseIdSerializer;
		public static RequestAttachmentIdSerializer GetInstance(string elementName, string xmlNamespace) {
			RequestAttachmentIdSerializer found = zisuh.wrqqn<RequestAttachmentIdSerializer>(xmlNamespace + "/" + elementName);
			RequestAttachmentIdSerializer serializer = found;
			if (serializer == null) {
				serializer = new RequestAttachmentIdSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		public RequestAttachmentIdSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace) {
			this.baseIdSerializer = kqbay.bbjks(null, xmlNamespace);
		}
		public override void mrrhq(XmlWriter writer, vcuvd value) {
			if (zimpc != null) {
				writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			}
			this.baseIdSerializer.ybypx(writer, value);
			ylrii.zvqnb(writer, value.ltanu, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
			if (zimpc != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a tfngz as the request-attachment fields followed by RootItemId and
	/// RootItemChangeKey.
	/// </summary>
	internal class AttachmentIdSerializer : sqdeb<tfngz> {
		private RequestAttachmentIdSerializer requestAttachmentIdSerializer;
		public static AttachmentIdSerializer GetInstance(string elementName, string xmlNamespace) {
			AttachmentIdSerializer found = zisuh.wrqqn<AttachmentIdSerializer>(xmlNamespace + "/" + elementName);
			AttachmentIdSerializer serializer = found;
			if (serializer == null) {
				serializer = new AttachmentIdSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		public AttachmentIdSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace) {
			// GetInstance(null, ...) uses the key ending in "/". Every AttachmentIdSerializer in
			// one namespace therefore gets the same nameless RequestAttachmentIdSerializer from
			// the cache.
			this.requestAttachmentIdSerializer = RequestAttachmentIdSerializer.GetInstance(null, xmlNamespace);
		}
		public override void mrrhq(XmlWriter writer, tfngz value) {
			if (zimpc != null) {
				writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			}
			// The tfngz value is accepted where a vcuvd is expected. With zimpc set to a name N,
			// the output is N containing the base fields, Id, RootItemId and RootItemChangeKey, in
			// that order.
			this.requestAttachmentIdSerializer.mrrhq(writer, value);
			ylrii.zvqnb(writer, value.yreps, "RootItemId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
			ylrii.zvqnb(writer, value.ygaph, "RootItemChangeKey", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
			if (zimpc != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a dtbdk as item-id fields inline, then an optional Ranges list of occurrence ranges.
	/// </summary>
	internal class RecurringMasterItemIdRangesSerializer : sqdeb<dtbdk> {
		private ItemIdSerializer itemIdSerializer;
		private OccurrencesRangeSerializer rangeSerializer;
		public static RecurringMasterItemIdRangesSerializer GetInstance(string elementName, string xmlNamespace) {
			RecurringMasterItemIdRangesSerializer found = zisuh.wrqqn<RecurringMasterItemIdRangesSerializer>(xmlNamespace + "/" + elementName);
			RecurringMasterItemIdRangesSerializer serializer = found;
			if (serializer == null) {
				serializer = new RecurringMasterItemIdRangesSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		public RecurringMasterItemIdRangesSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace) {
			// This instance is nameless, so Id and ChangeKey appear directly inside this element
			// rather than under a nested ItemId.
			this.itemIdSerializer = ItemIdSerializer.GetInstance(null, xmlNamespace);
		}
		public override void mrrhq(XmlWriter writer, dtbdk value) {
			if (zimpc != null) {
				writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			}
			// The item-id fields are written before Ranges, so they precede the list in the
			// output.
			this.itemIdSerializer.mrrhq(writer, value);
			// A null bkztr leaves out Ranges. An empty array still writes an empty Ranges element.
			// With two entries, Ranges holds two Range elements in array order.
			if (value.bkztr != null) {
				// The prefix "t" is given literally here rather than through xhyby.ddnpf, which
				// the wrappers use.
				writer.WriteStartElement("t", "Ranges", "http://schemas.microsoft.com/exchange/services/2006/types");
				oustk[] ranges = value.bkztr;
				for (int i = 0; i < ranges.Length; i++) {
					oustk range = ranges[i];
					// The same name and namespace are looked up on every pass. The instance is
					// named "Range", so each entry gets its own Range wrapper.
					this.rangeSerializer = OccurrencesRangeSerializer.GetInstance("Range", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.rangeSerializer.mrrhq(writer, range);
				}
				// Closes Ranges before the outer wrapper is closed below, which keeps the nesting
				// correct.
				writer.WriteEndElement();
			}
			if (zimpc != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes each of Start, End, Count and CompareOriginalStartTime only when its paired flag is
	/// true. A range with all four flags false yields an empty Range element, or nothing at all
	/// when the instance is nameless.
	/// </summary>
	internal class OccurrencesRangeSerializer : sqdeb<oustk> {
		public static OccurrencesRangeSerializer GetInstance(string elementName, string xmlNamespace) {
			OccurrencesRangeSerializer found = zisuh.wrqqn<OccurrencesRangeSerializer>(xmlNamespace + "/" + elementName);
			OccurrencesRangeSerializer serializer = found;
			if (serializer == null) {
				serializer = new OccurrencesRangeSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		public OccurrencesRangeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace) {
		}
		public override void mrrhq(XmlWriter writer, oustk value) {
			if (zimpc != null) {
				writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			}
			// For example, with gtdms and lflnv true and the other two flags false, only Start and
			// Count are written, in that order; the values in kanoh and zwpil are ignored.
			if (value.gtdms) {
				ylrii.jupmx(writer, value.hlzhb, "Start", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
			}
			if (value.tbyxo) {
				ylrii.jupmx(writer, value.kanoh, "End", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
			}
			if (value.lflnv) {
				ylrii.kivny(writer, value.lpdoh, "Count", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
			}
			if (value.wuolb) {
				ylrii.qazrt(writer, value.zwpil, "CompareOriginalStartTime", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
			}
			if (zimpc != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a jliij as the common response fields, through a nameless hyhzx serializer, then an
	/// optional PinInfo.
	/// </summary>
	internal class GetPinResponseSerializer : sqdeb<jliij> {
		private hyhzx responseSerializer;
		private PinInfoSerializer pinInfoSerializer;
		public static GetPinResponseSerializer GetInstance(string elementName, string xmlNamespace) {
			GetPinResponseSerializer found = zisuh.wrqqn<GetPinResponseSerializer>(xmlNamespace + "/" + elementName);
			GetPinResponseSerializer serializer = found;
			if (serializer == null) {
				serializer = new GetPinResponseSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		public GetPinResponseSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace) {
			// The hyhzx serializer is nameless, so the response fields are written inside this
			// element ahead of PinInfo.
			this.responseSerializer = hyhzx.rhrqq(null, xmlNamespace);
		}
		public override void mrrhq(XmlWriter writer, jliij value) {
			if (zimpc != null) {
				writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			}
			this.responseSerializer.mrrhq(writer, value);
			// A null orffw leaves out PinInfo.
			if (value.orffw != null) {
				// PinInfo is looked up with the messages namespace, so its wrapper sits in
				// messages while its child fields are written to the types namespace.
				this.pinInfoSerializer = PinInfoSerializer.GetInstance("PinInfo", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.pinInfoSerializer.mrrhq(writer, value.orffw);
			}
			if (zimpc != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes PIN and four boolean status fields in a fixed order, with no presence checks.
	/// </summary>
	internal class PinInfoSerializer : sqdeb<itnfm> {
		public static PinInfoSerializer GetInstance(string elementName, string xmlNamespace) {
			PinInfoSerializer found = zisuh.wrqqn<PinInfoSerializer>(xmlNamespace + "/" + elementName);
			PinInfoSerializer serializer = found;
			if (serializer == null) {
				serializer = new PinInfoSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		public PinInfoSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace) {
		}
		public override void mrrhq(XmlWriter writer, itnfm value) {
			if (zimpc != null) {
				writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			}
			ylrii.zvqnb(writer, value.waoyv, "PIN", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
			ylrii.qazrt(writer, value.yvfwz, "IsValid", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
			ylrii.qazrt(writer, value.ucgrz, "PinExpired", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
			ylrii.qazrt(writer, value.nhgyq, "LockedOut", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
			ylrii.qazrt(writer, value.jlwyx, "FirstTimeUser", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
			if (zimpc != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Adds nothing beyond the common response fields and the optional wrapper element.
	/// </summary>
	internal class SimpleUMResponseSerializer : sqdeb<tvlbo> {
		private hyhzx responseSerializer;
		public static SimpleUMResponseSerializer GetInstance(string elementName, string xmlNamespace) {
			SimpleUMResponseSerializer found = zisuh.wrqqn<SimpleUMResponseSerializer>(xmlNamespace + "/" + elementName);
			SimpleUMResponseSerializer serializer = found;
			if (serializer == null) {
				serializer = new SimpleUMResponseSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		public SimpleUMResponseSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace) {
			this.responseSerializer = hyhzx.rhrqq(null, xmlNamespace);
		}
		public override void mrrhq(XmlWriter writer, tvlbo value) {
			if (zimpc != null) {
				writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			}
			this.responseSerializer.mrrhq(writer, value);
			if (zimpc != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Same layout as GetPinResponseSerializer, taking the PinInfo from rfdpv.
	/// </summary>
	internal class ValidatePinResponseSerializer : sqdeb<yzvoj> {
		private hyhzx responseSerializer;
		private PinInfoSerializer pinInfoSerializer;
		public static ValidatePinResponseSerializer GetInstance(string elementName, string xmlNamespace) {
			ValidatePinResponseSerializer found = zisuh.wrqqn<ValidatePinResponseSerializer>(xmlNamespace + "/" + elementName);
			ValidatePinResponseSerializer serializer = found;
			if (serializer == null) {
				serializer = new ValidatePinResponseSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		public ValidatePinResponseSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace) {
			this.responseSerializer = hyhzx.rhrqq(null, xmlNamespace);
		}
		public override void mrrhq(XmlWriter writer, yzvoj value) {
			if (zimpc != null) {
				writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			}
			this.responseSerializer.mrrhq(writer, value);
			// A null rfdpv leaves out PinInfo, so the response fields alone are written.
			if (value.rfdpv != null) {
				this.pinInfoSerializer = PinInfoSerializer.GetInstance("PinInfo", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.pinInfoSerializer.mrrhq(writer, value.rfdpv);
			}
			if (zimpc != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes only the common response fields through the nameless hyhzx serializer, inside an
	/// optional wrapper.
	/// </summary>
	internal class DerivedResponseMessageSerializer : sqdeb<ykczl> {
		private hyhzx responseSerializer;
		public static DerivedResponseMessageSerializer GetInstance(string elementName, string xmlNamespace) {
			DerivedResponseMessageSerializer found = zisuh.wrqqn<DerivedResponseMessageSerializer>(xmlNamespace + "/" + elementName);
			DerivedResponseMessageSerializer serializer = found;
			if (serializer == null) {
				serializer = new DerivedResponseMessageSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		public DerivedResponseMessageSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace) {
			this.responseSerializer = hyhzx.rhrqq(null, xmlNamespace);
		}
		public override void mrrhq(XmlWriter writer, ykczl value) {
			if (zimpc != null) {
				writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			}
			this.responseSerializer.mrrhq(writer, value);
			if (zimpc != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes only the common response fields through the nameless hyhzx serializer, inside an
	/// optional wrapper.
	/// </summary>
	internal class ResponseMessageSerializer : sqdeb<fnuhq> {
		private hyhzx responseSerializer;
		public static ResponseMessageSerializer GetInstance(string elementName, string xmlNamespace) {
			ResponseMessageSerializer found = zisuh.wrqqn<ResponseMessageSerializer>(xmlNamespace + "/" + elementName);
			ResponseMessageSerializer serializer = found;
			if (serializer == null) {
				serializer = new ResponseMessageSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		public ResponseMessageSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace) {
			this.responseSerializer = hyhzx.rhrqq(null, xmlNamespace);
		}
		public override void mrrhq(XmlWriter writer, fnuhq value) {
			if (zimpc != null) {
				writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			}
			this.responseSerializer.mrrhq(writer, value);
			if (zimpc != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes a ttivf as the common response fields, then an optional UMReportRawCountersCollection
	/// with one entry per counter.
	/// </summary>
	internal class UMReportRawCountersResponseSerializer : sqdeb<ttivf> {
		private hyhzx responseSerializer;
		/// <summary>
		/// Only assigned inside the loop in mrrhq, so it stays null until a non-null, non-empty
		/// counters array has been written.
		/// </summary>
		private tsxpw countersSerializer;
		public static UMReportRawCountersResponseSerializer GetInstance(string elementName, string xmlNamespace) {
			UMReportRawCountersResponseSerializer found = zisuh.wrqqn<UMReportRawCountersResponseSerializer>(xmlNamespace + "/" + elementName);
			UMReportRawCountersResponseSerializer serializer = found;
			if (serializer == null) {
				serializer = new UMReportRawCountersResponseSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}
		public UMReportRawCountersResponseSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace) {
			this.responseSerializer = hyhzx.rhrqq(null, xmlNamespace);
		}
		public override void mrrhq(XmlWriter writer, ttivf value) {
			if (zimpc != null) {
				writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			}
			this.responseSerializer.mrrhq(writer, value);
			// A null uqmja leaves out the collection. An empty array writes the wrapper with no
			// children.
			if (value.uqmja != null) {
				// The collection wrapper uses the literal prefix "m" in the messages namespace,
				// while each entry below is written by tsxpw under the types namespace.
				writer.WriteStartElement("m", "UMReportRawCountersCollection", "http://schemas.microsoft.com/exchange/services/2006/messages");
				initg[] counters = value.uqmja;
				for (int i = 0; i < counters.Length; i++) {
					initg counter = counters[i];
					// tsxpw.turvz is called on every pass with the same element name and
					// namespace, and each entry is written under the name UMReportRawCounters.
					this.countersSerializer = tsxpw.turvz("UMReportRawCounters", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.countersSerializer.mrrhq(writer, counter);
				}
				// Closes the collection before the outer wrapper, so the entries stay nested
				// inside it.
				writer.WriteEndElement();
			}
			if (zimpc != null) {
				writer.WriteEndElement();
			}
		}
	}
}
