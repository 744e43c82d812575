/*
 * Writes query sort order and field paths as XML elements in the Exchange Web Services types
 * namespace. Each serializer class gets its instance from GetInstance, which looks one up under
 * the key ns + "/" + name, for example "urn:t/Order" for name "Order". When the lookup returns
 * null, it builds a new instance and passes it to ouohj.xplzc. Both Write methods wrap their
 * output in an element named bpuqr only when bpuqr is non-null.
 */
using System.Xml;
using System.Xml.XPath;
namespace kqsdr {
	internal class SortOrderSerializer : yqtuf {
		public static SortOrderSerializer GetInstance(string name, string ns) {
			SortOrderSerializer serializer = ouohj.yicxi<SortOrderSerializer>(ns + "/" + name);
			if (serializer == null) {
				serializer = new SortOrderSerializer(name, ns);
				ouohj.xplzc(serializer);
			}
			return serializer;
		}

		public SortOrderSerializer(string name, string ns)
			: base(name, ns) {
		}

		public void Write(XmlWriter writer, tpeda value) {
			if (bpuqr != null) {
				// The wrapper's start and end elements are guarded by the same check, so the
				// output stays balanced.
				writer.WriteStartElement(gqdwy.cvqhv(spwzy), bpuqr, spwzy);
			}
			// Writes value.gskhh as an "Order" element in the types namespace.
			bpjid.nvhei(writer, value.gskhh, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", djbiu.ebwtr);
			if (bpuqr != null) {
				writer.WriteEndElement();
			}
		}
	}
	internal class FieldPathSerializer : yqtuf {
		dmxpp indexedFieldSerializer;

		lvfiz extendedFieldSerializer;

		wcfhd fieldSerializer;

		public static FieldPathSerializer GetInstance(string name, string ns) {
			FieldPathSerializer serializer = ouohj.yicxi<FieldPathSerializer>(ns + "/" + name);
			if (serializer == null) {
				serializer = new FieldPathSerializer(name, ns);
				ouohj.xplzc(serializer);
			}
			return serializer;
		}

		public FieldPathSerializer(string name, string ns)
			: base(name, ns) {
		}

		public void Write(XmlWriter writer, lvknd value) {
			if (bpuqr != null) {
				writer.WriteStartElement(gqdwy.cvqhv(spwzy), bpuqr, spwzy);
			}
			// A null sndgu writes only the wrapper element, or nothing when bpuqr is null.
			if (value.sndgu != null) {
				// The comparison is on the exact runtime type, so a subclass of any of the three
				// types matches no branch and writes no field element.
				if (value.sndgu.GetType() == typeof(jlwpg)) {
					indexedFieldSerializer = dmxpp.tdyij("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldSerializer.csilt(writer, (jlwpg)(object)value.sndgu);
				}
				if (value.sndgu.GetType() == typeof(uaoan)) {
					extendedFieldSerializer = lvfiz.bjudj("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldSerializer.csilt(writer, (uaoan)(object)value.sndgu);
				}
				if (value.sndgu.GetType() == typeof(uxlth)) {
					fieldSerializer = wcfhd.iqdgc("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldSerializer.csilt(writer, (uxlth)(object)value.sndgu);
				}
			}
			if (bpuqr != null) {
				writer.WriteEndElement();
			}
		}
	}
}
