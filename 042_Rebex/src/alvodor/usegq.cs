/*
 * Writes a wgqqx as the shared children from aoqoh.qvjvr followed by StatusFrequency, URL and
 * CallerData, inside the optional uhbjz wrapper. bfffh follows the same pattern but adds Timeout
 * instead.
 */
using System.Xml;

namespace alvodor
{
	internal class usegq : nchqh<wgqqx>
	{
		private aoqoh subscriptionWriter;
		public static usegq enifa(string elementName, string namespaceUri)
		{
			usegq instance = cilai.uohqr<usegq>(namespaceUri + "/" +elementName);
			if (instance == null)
			{
				instance = new usegq(elementName, namespaceUri);
				cilai.mmgtf(instance);
			}
			return instance;
		}

		public usegq(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
			subscriptionWriter = aoqoh.wdpwu(null, namespaceUri);
		}

		public override void jsriw(XmlWriter writer, wgqqx value)
		{
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}

			subscriptionWriter.qvjvr(writer, value);
			// These three follow the shared children and are passed without gates; StatusFrequency
			// goes through nvzew.xyxyo, as Timeout does in bfffh.
			nvzew.xyxyo(writer, value.ryobn, "StatusFrequency", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, value.sclqj, "URL", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, value.kaonu, "CallerData", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
