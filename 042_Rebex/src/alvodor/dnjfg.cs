/*
 * Writes an fcnkt as Name, Address and RoutingType children, in that order, inside the uhbjz
 * element when it is set; hfttf uses it for its Email child.
 */
using System.Xml;

namespace alvodor
{
	internal class dnjfg : nchqh<fcnkt>
	{
		public static dnjfg dgkpa(string elementName, string namespaceUri)
		{
			dnjfg instance = cilai.uohqr<dnjfg>(namespaceUri + "/" +elementName);
			if (instance == null)
			{
				instance = new dnjfg(elementName, namespaceUri);
				cilai.mmgtf(instance);
			}
			return instance;
		}

		public dnjfg(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
		}

		public override void jsriw(XmlWriter writer, fcnkt value)
		{
			// With uhbjz null no wrapper is written, and the three children go straight into
			// whatever element the caller has open.
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}

			nvzew.ahnxp(writer, value.cmsdc, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, value.hyjba, "Address", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, value.grfsd, "RoutingType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}

	}
}
