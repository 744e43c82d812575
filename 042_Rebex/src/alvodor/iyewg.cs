/*
 * Writes a wzfju as up to three flag elements in the messages namespace, each gated by its own
 * boolean, followed by whatever nvzew.edyij writes for akmvu.
 */
using System.Xml;

namespace alvodor
{
	internal class iyewg : nchqh<wzfju>
	{
		public static iyewg xzmri(string elementName, string namespaceUri)
		{
			iyewg instance = cilai.uohqr<iyewg>(namespaceUri + "/" +elementName);
			if (instance == null)
			{
				instance = new iyewg(elementName, namespaceUri);
				cilai.mmgtf(instance);
			}
			return instance;
		}

		public iyewg(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
		}

		public override void jsriw(XmlWriter writer, wzfju value)
		{
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}

			// Each pair works the same way: ckppg decides whether ResetCache appears and lvzva
			// supplies its content, and likewise sjlay with hkpnh and jzkey with wvkka. With all
			// three gates false, only the edyij output remains.
			if (value.ckppg)
			{
				nvzew.faipr(writer, value.lvzva, "ResetCache", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
			}
			if (value.sjlay)
			{
				nvzew.faipr(writer, value.hkpnh, "ReturnHighlightTerms", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
			}
			if (value.jzkey)
			{
				nvzew.faipr(writer, value.wvkka, "ReturnDeletedItems", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
			}
			// edyij receives only the writer and akmvu; no element name or namespace is passed
			// here.
			nvzew.edyij(writer, value.akmvu);
			
			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
