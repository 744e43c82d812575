/*
 * Caches one property object per name and namespace pair, creating and registering it on a miss,
 * and writes a value's StartDate field as XML, inside an optional wrapper element.
 */
using System.Xml;

namespace ypdmu {
	internal class StartDateProperty : qbvet {
		public static StartDateProperty GetOrCreate(string _namespace, string name) {
			// The lookup key joins name then namespace, so name "A" in namespace "n" becomes
			// "A/n".
			StartDateProperty pro = aeosr.giobw<StartDateProperty>(name + "/" + _namespace);
			if (pro == null) {
				pro = new StartDateProperty(_namespace, name);
				aeosr.glsls(pro);
			}
			return pro;
		}

		public StartDateProperty(string _namespace, string name) : base(_namespace, name) {
		}
		public void Write(XmlWriter writer, kcuka value) {
			// The wrapper is opened only when qksfb is set, and the matching check below closes
			// it.
			if (qksfb != null) writer.WriteStartElement(pvtbq.tkuyf(eioox), qksfb, eioox);
			qouft.jxpgt(writer, value.efhyv, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", ybarw.yvxmg);
			if (qksfb != null) writer.WriteEndElement();
		}
	}
}
