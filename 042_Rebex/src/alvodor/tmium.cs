/*
 * Writes a wgsli by passing it to a gejkc writer, which adds ExternalDirectoryObjectId and
 * LegacyDn inside the uhbjz element; lapbc uses it under the name Group.
 */
using System.Xml;

namespace alvodor
{
	internal class tmium : nchqh<wgsli>
	{
		private gejkc identityWriter;

		public static tmium dgcpo(string elementName, string namespaceUri)
		{
			tmium instance = cilai.uohqr<tmium>(namespaceUri + "/" +elementName);
			if (instance == null)
			{
				instance = new tmium(elementName, namespaceUri);
				cilai.mmgtf(instance);
			}
			return instance;
		}

		public tmium(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
			// The gejkc writer is fetched once, with a null element name, and reused by every
			// jsriw call on this object.
			identityWriter = gejkc.adybp(null, namespaceUri);
		}

		public override void jsriw(XmlWriter writer, wgsli value)
		{
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}

			identityWriter.jsriw(writer, value);

			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
