/*
 * Writes a womrv as the shared children from aoqoh.qvjvr followed by Timeout, inside the optional
 * wrapper named by uhbjz.
 */
using System.Xml;

namespace alvodor
{
	internal class bfffh : nchqh<womrv>
	{
		private aoqoh subscriptionWriter;
		public static bfffh nbfeb(string elementName, string namespaceUri)
		{
			bfffh instance = cilai.uohqr<bfffh>(namespaceUri + "/" +elementName);
			if (instance == null)
			{
				instance = new bfffh(elementName, namespaceUri);
				cilai.mmgtf(instance);
			}
			return instance;
		}

		public bfffh(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
			// The shared writer is fetched once here, with a null element name, and reused by
			// every jsriw call on this object.
			subscriptionWriter = aoqoh.wdpwu(null, namespaceUri);
		}

		public override void jsriw(XmlWriter writer, womrv value)
		{
			if (uhbjz != null)
			{
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}

            subscriptionWriter.qvjvr(writer, value);
			// Timeout comes after the shared children; calling it before qvjvr would change the
			// element order.
			nvzew.xyxyo(writer, value.dptfj, "Timeout", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
