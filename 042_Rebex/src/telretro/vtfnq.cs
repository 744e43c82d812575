/*
 * Gets or creates a vtfnq keyed by namespace URI and value, and writes the context's kpsel as a
 * StartDate child inside an element named efknt.
 */
using System.Xml;

namespace telretro
{
	class vtfnq : woczo
	{
        public static vtfnq vbibq(string value, string namespaceUri)
        {
            var instance = zdnuw.qjndl<vtfnq>(namespaceUri + "/" + value);
            if (instance == null)
            {
                instance = new vtfnq(value, namespaceUri);
                zdnuw.ccelz(instance);
            }
            return instance;
        }

		public vtfnq(string value, string namespaceUri) : base(value, namespaceUri) { }

		public void ahhxv(System.Xml.XmlWriter xmlWriter, zdgxy context)
		{
			if (efknt != null)
			{
                xmlWriter.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}

            // This runs even when efknt is null, so StartDate is then written with no enclosing
            // element.
            wiuvf.xsqum(xmlWriter, context.kpsel, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", pvyne.nrcwu);

            if (efknt != null)
            {
			    xmlWriter.WriteEndElement();
            }
		}
	}
}
