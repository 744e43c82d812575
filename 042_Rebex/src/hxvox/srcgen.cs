/*
 * Two serializers, each writing an XML wrapper element named by bfvkn in namespace eqzhj, and only
 * when bfvkn is non-null. GetInstance looks up an instance under the key "ns/name" and, if that
 * lookup returns null, builds one and passes it to scokv.mtubg.
 */
using Rebex.Protocols.Ews;

namespace hxvox {
	class MaxEntriesReturnedSerializer : jnoqu {
		public static new MaxEntriesReturnedSerializer GetInstance(string name, string ns) {
			MaxEntriesReturnedSerializer res = scokv.znffo<MaxEntriesReturnedSerializer>(ns + "/" + name);
			if (res == null) {
				res = new MaxEntriesReturnedSerializer(name, ns);
				scokv.mtubg(res);
			}
			return res;
		}
		public MaxEntriesReturnedSerializer(string name, string ns) : base(name, ns) {
		}

		public void Serialize(System.Xml.XmlWriter p0, bqqgf p1) {
			if (bfvkn != null) {
				p0.WriteStartElement(frebl.vwzpw(eqzhj), bfvkn, eqzhj);
			}
			// The MaxEntriesReturned child is written only when p1.stbhf is set; otherwise the
			// wrapper stays empty.
			if (p1.stbhf)
				avwyv.ojyei(p0, p1.yjkbb, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", tceki.hmpgw);
			if (bfvkn != null) {
				p0.WriteEndElement();
			}
		}

	}
	class EmptyElementSerializer : jnoqu {
		public static new EmptyElementSerializer GetInstance(string name, string ns) {
			EmptyElementSerializer res = scokv.znffo<EmptyElementSerializer>(ns + "/" + name);
			if (res == null) {
				res = new EmptyElementSerializer(name, ns);
				scokv.mtubg(res);
			}
			return res;
		}
		public EmptyElementSerializer(string name, string ns) : base(name, ns) {
		}

		public void Serialize(System.Xml.XmlWriter p0, edwdp p1) {
			if (bfvkn != null) {
				p0.WriteStartElement(frebl.vwzpw(eqzhj), bfvkn, eqzhj);
			}
			// Uses the same test as the start call, so an empty element is written or nothing at
			// all.
			if (bfvkn != null) {
				p0.WriteEndElement();
			}
		}

	}

}
