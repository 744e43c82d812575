/*
 * Writes an rvzlv by handing it to a gejkc writer inside the uhbjz element; lapbc uses it for
 * User, as tmium serves Group.
 */
using System.Xml;

namespace alvodor
{
	internal class zjgfz : nchqh<rvzlv>
	{
		private gejkc identityWriter;
		public static zjgfz pbnef(string elementName, string namespaceUri)
		{
			zjgfz instance = cilai.uohqr<zjgfz>(namespaceUri + "/" +elementName);
			if (instance == null)
			{
				instance = new zjgfz(elementName, namespaceUri);
				cilai.mmgtf(instance);
			}
			return instance;
		}

		public zjgfz(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
			// The gejkc writer is fetched once per instance, with a null element name, and reused
			// by every jsriw call on this object.
			this.identityWriter = gejkc.adybp(null, namespaceUri);
		}

		public override void jsriw(XmlWriter writer, rvzlv value)
		{
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}

			this.identityWriter.jsriw(writer, value);

			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
