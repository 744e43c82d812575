/*
 * Gets or creates a roaqe keyed by namespace URI and value, and writes it as an empty XML element
 * named efknt in namespace kpdfx.
 */
using System.Xml;

namespace telretro
{
	class roaqe : woczo
	{
        public static roaqe vuocd(string value, string namespaceUri)
        {
            // The key joins namespace and value with a slash, so "ns" and "A" give "ns/A"; on null
            // a new instance is built and passed to zdnuw.ccelz.
            var instance = zdnuw.qjndl<roaqe>(namespaceUri + "/" + value);
            if (instance == null)
            {
                instance = new roaqe(value, namespaceUri);
                zdnuw.ccelz(instance);
            }
            return instance;
        }

		public roaqe(string value, string namespaceUri) : base(value, namespaceUri) { }

		public void rmfcp(System.Xml.XmlWriter xmlWriter, eqjnv context)
		{
			if (efknt != null)
			{
                xmlWriter.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}

            if (efknt != null)
            {
			    xmlWriter.WriteEndElement();
            }
		}
	}
}
