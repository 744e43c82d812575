/*
 * Writes an item's StartDate value to XML, reusing one instance per namespace-and-name key and
 * optionally wrapping the value in an outer element.
 */
using System.Xml;

namespace bbxbl
{
	internal class StartDateElement : kiewt
	{
		public static StartDateElement GetOrCreate(string name, string namespaceUri)
		{
			// The lookup key is namespace, slash, then name; for example "urn:x" and "Start" give
			// "urn:x/Start".
			StartDateElement element = nmyjr.mkpmo<StartDateElement>(namespaceUri + "/" + name);
			if (element == null)
			{
				element = new StartDateElement(name, namespaceUri);
				nmyjr.gzikk(element);
			}
			return element;
		}

		public StartDateElement(string name, string namespaceUri) : base(name, namespaceUri) { }

		public void WriteTo(XmlWriter writer, xobue item)
		{
			// The wrapper opens only when audfx is set, and the same check closes it below.
			if (audfx != null)
			{
				writer.WriteStartElement(qzghv.zawau(xblkb), audfx, xblkb);
			}

			// Date
			knsgv.vpjyg(writer, item.wvzzk, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", acmby.ztzpo);

			if (audfx != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
