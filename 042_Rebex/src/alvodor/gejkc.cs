/*
 * Writes an hdbgj as ExternalDirectoryObjectId then LegacyDn. tmium and zjgfz each hold one
 * instance, fetched with a null element name, and call it inside their own element.
 */
using System.Xml;

namespace alvodor
{
	internal class gejkc : nchqh<hdbgj>
	{
		public static gejkc adybp(string elementName, string namespaceUri)
		{
			gejkc instance = cilai.uohqr<gejkc>(namespaceUri + "/" +elementName);
			if (instance == null)
			{
				instance = new gejkc(elementName, namespaceUri);
				cilai.mmgtf(instance);
			}
			return instance;
		}

		public gejkc(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
		}

		public override void jsriw(XmlWriter writer, hdbgj value)
		{
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}

			nvzew.ahnxp(writer, value.jejtz, "ExternalDirectoryObjectId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, value.qutpb, "LegacyDn", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);


			// Closes only the element opened above; this check must stay identical to the one at
			// the start.
			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
