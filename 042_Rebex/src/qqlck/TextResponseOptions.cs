/*
 * Returns a shared options object looked up by namespace and name, creating and registering one
 * when the lookup finds none, and writes its Format value to XML.
 */
using System.Xml;

namespace qqlck
{
	internal class TextResponseOptions : rxrbu
	{
		public static TextResponseOptions GetInstance(string name, string namespaceUri)
		{
			// The lookup key joins namespace and name with a slash.
			TextResponseOptions options = aheko.pspye<TextResponseOptions>(namespaceUri + "/" + name);
			if (options == null)
			{
				options = new TextResponseOptions(name, namespaceUri);
				aheko.lcjnd(options);
			}
			return options;
		}
		public TextResponseOptions(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}
		public void Write(XmlWriter writer, zkmzi settings)
		{
			// With pxdho null, Format is written into the caller's current element.
			if (pxdho != null)
			{
				writer.WriteStartElement(cidzy.buryk(ljalu), pxdho, ljalu);
			}
			rlwwh.lbbnh(writer, settings.pdded, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", xgjfs.uwprh);
			if (pxdho != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
