namespace Rebex.Ews {
	internal class XmlExcludeFromSchemaAttribute : fquqz {
	
		/// <summary>
///	Gets a cached XmlExcludeFromSchemaAttribute instance,
///	creating and caching it when not yet present.
/// </summary>
		public static XmlExcludeFromSchemaAttribute GetInstance(string name, string ns) {
			// Cache key is ns + "/" + name, shared by every caller asking for the same pair.
			XmlExcludeFromSchemaAttribute a = cxmnr.mwvgw<XmlExcludeFromSchemaAttribute>(ns + "/" + name);
			if (a == null) {
				a = new XmlExcludeFromSchemaAttribute(name, ns);
				cxmnr.bcqtk(a);
			}
			return a;
		}
	
		/// <summary>
///	Constructs an XmlExcludeFromSchemaAttribute instance.
/// </summary>
		public XmlExcludeFromSchemaAttribute(string name, string ns) : base(name, ns) {
		}
		
		public void Serialize(System.Xml.XmlWriter writer, qibjb value) {
			if (ipicf != null) {
				writer.WriteStartElement(mgayq.jcrvp(dfmtu), ipicf, dfmtu);
			}
			// StartDate is always written in the Exchange types namespace, inside the wrapper when
			// one was opened.
			kggvg.chsch(writer, value.yolxi, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", iibik.ojdsx);
			// Must test the same ipicf as the start so the elements stay balanced.
			if (ipicf != null) {
				writer.WriteEndElement();
			}
		}
	}
}
