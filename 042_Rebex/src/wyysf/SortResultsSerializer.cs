/*
 * Writes a sort result's field reference as IndexedFieldURI, ExtendedFieldURI or FieldURI, chosen
 * by the runtime type of zeqtt. When aezpz is set, it sits inside a wrapper element of that name.
 * GetOrCreate caches instances under the key ns + "/" + name.
 */
using System.Xml.Serialization;

namespace wyysf {
	internal class SortResultsSerializer : hdcnz {
		private igech indexedFieldSerializer;
		private fmynv extendedFieldSerializer;
		private bheql fieldSerializer;

		public static SortResultsSerializer GetOrCreate(string name, string ns) {
			SortResultsSerializer info = nvwtg.xfovx<SortResultsSerializer>(ns + "/" + name);
			if (info == null) {
				info = new SortResultsSerializer(name, ns);
				nvwtg.elkdl(info);
			}
			return info;
		}

		public SortResultsSerializer(string name, string ns) : base(name, ns) {
		}

		public void Write(System.Xml.XmlWriter writer, uuasz value) {
			if (aezpz != null) {
				writer.WriteStartElement(cshky.xofcp(kumia), aezpz, kumia);
			}
			// A null zeqtt leaves only the wrapper, or nothing at all, and raises no error.
			if (value.zeqtt != null) {
				// The checks compare GetType() for equality, so a subclass of any of the three
				// types writes nothing.
				if (value.zeqtt.GetType() == typeof(jocof)) {
					// The child serializer is fetched again on each call and overwrites this field
					// instead of being reused.
					indexedFieldSerializer = igech.tiwhq("IndexedFieldURI", @"http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldSerializer.owuqg(writer, ((jocof) value.zeqtt));
				}
				if (value.zeqtt.GetType() == typeof(rckhh)) {
					extendedFieldSerializer = fmynv.vvpcl("ExtendedFieldURI", @"http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldSerializer.owuqg(writer, ((rckhh) value.zeqtt));
				}
				if (value.zeqtt.GetType() == typeof(fyxby)) {
					fieldSerializer = bheql.zmaqu("FieldURI", @"http://schemas.microsoft.com/exchange/services/2006/types");
					fieldSerializer.owuqg(writer, ((fyxby) value.zeqtt));
				}
			}
			if (aezpz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
