/*
 * Writes Exchange availability response objects to XML, one serializer class per object type. Each
 * class has a GetSerializer factory that reuses a cached instance, and each writes an optional
 * wrapper element around its content. GetUserAvailabilityResponseSerializer delegates each
 * free/busy item to FreeBusyResponseSerializer, which in turn hands its parts to further
 * serializers.
 */
using System.Xml;
using bbxbl;

namespace bbxbl {
	internal class FreeBusyResponseSerializer : upnpx<eorhw> {
		private wdehz responseMessageSerializer;
		private xaccs freeBusyViewSerializer;
		public static FreeBusyResponseSerializer GetSerializer(string name, string ns) {
			// The cache key joins namespace and name with a slash, so ("FreeBusyResponse", ns)
			// becomes ns + "/FreeBusyResponse". On a miss, a new instance is registered so later
			// calls with the same pair reuse it.
			FreeBusyResponseSerializer s = nmyjr.mkpmo<FreeBusyResponseSerializer>(ns + "/" + name);
			if (s == null) {
				s = new FreeBusyResponseSerializer(name, ns);
				nmyjr.gzikk(s);
			}
			return s;
		}
		public FreeBusyResponseSerializer(string name, string ns)
			: base(name, ns) {
		}
		public override void tikax(XmlWriter ljafe, eorhw om) {
			// The wrapper start element is written only when audfx is set, and the closing step
			// checks the same field, so start and end elements stay balanced.
			if (audfx != null) {
				ljafe.WriteStartElement(qzghv.zawau(xblkb), audfx, xblkb);
			}
			if (om.tjwbo != null) {
				// Members that are null write no element at all. The serializer field is fetched
				// again on every call rather than kept from construction.
				responseMessageSerializer = wdehz.omqdw("ResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
				responseMessageSerializer.tikax(ljafe, om.tjwbo);
			}
			if (om.izymu != null) {
				freeBusyViewSerializer = xaccs.bldtq("FreeBusyView", "http://schemas.microsoft.com/exchange/services/2006/messages");
				freeBusyViewSerializer.tikax(ljafe, om.izymu);
			}
			if (audfx != null) {
				ljafe.WriteEndElement();
			}
		}
	}
	internal class GetUserAvailabilityResponseSerializer : upnpx<lovrb> {
		private FreeBusyResponseSerializer freeBusyResponseSerializer;
		private wvxyj suggestionsResponseSerializer;
		public static GetUserAvailabilityResponseSerializer GetSerializer(string name, string ns) {
			GetUserAvailabilityResponseSerializer s = nmyjr.mkpmo<GetUserAvailabilityResponseSerializer>(ns + "/" + name);
			if (s == null) {
				s = new GetUserAvailabilityResponseSerializer(name, ns);
				nmyjr.gzikk(s);
			}
			return s;
		}
		public GetUserAvailabilityResponseSerializer(string name, string ns)
			: base(name, ns) {
		}
		public override void tikax(XmlWriter ljafe, lovrb om) {
			if (audfx != null) {
				ljafe.WriteStartElement(qzghv.zawau(xblkb), audfx, xblkb);
			}
			if (om.zzifm != null) {
				// The array element is written whenever the collection is non-null, even when it
				// is empty. Each item then goes through the cached FreeBusyResponse serializer.
				ljafe.WriteStartElement("m", "FreeBusyResponseArray", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (eorhw field in om.zzifm) {
					freeBusyResponseSerializer = FreeBusyResponseSerializer.GetSerializer("FreeBusyResponse", "http://schemas.microsoft.com/exchange/services/2006/messages");
					freeBusyResponseSerializer.tikax(ljafe, field);
				}
				ljafe.WriteEndElement();
			}
			if (om.hbhug != null) {
				suggestionsResponseSerializer = wvxyj.iziyj("SuggestionsResponse", "http://schemas.microsoft.com/exchange/services/2006/messages");
				suggestionsResponseSerializer.tikax(ljafe, om.hbhug);
			}
			if (audfx != null) {
				ljafe.WriteEndElement();
			}
		}
	}
	internal class ExternalDirectoryObjectIdSerializer : upnpx<ggujq> {
		public static ExternalDirectoryObjectIdSerializer GetSerializer(string name, string ns) {
			ExternalDirectoryObjectIdSerializer s = nmyjr.mkpmo<ExternalDirectoryObjectIdSerializer>(ns + "/" + name);
			if (s == null) {
				s = new ExternalDirectoryObjectIdSerializer(name, ns);
				nmyjr.gzikk(s);
			}
			return s;
		}
		public ExternalDirectoryObjectIdSerializer(string name, string ns)
			: base(name, ns) {
		}
		public override void tikax(XmlWriter ljafe, ggujq mob) {
			if (audfx != null) {
				ljafe.WriteStartElement(qzghv.zawau(xblkb), audfx, xblkb);
			}
			// This value is written in the types namespace, unlike the messages namespace used by
			// the other two classes.
			knsgv.swibk(ljafe, mob.qaufe, "ExternalDirectoryObjectId", "http://schemas.microsoft.com/exchange/services/2006/types", acmby.ztzpo);
			if (audfx != null) {
				ljafe.WriteEndElement();
			}
		}
	}
}
