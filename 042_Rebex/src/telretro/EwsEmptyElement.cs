/*
 * Looks up or registers empty XML elements by namespace and name, and writes each as a start tag
 * followed directly by its end tag.
 */
using System.Xml;

namespace telretro
{
	internal class EwsEmptyElement : woczo
	{
		public static EwsEmptyElement GetOrCreate(string name, string namespaceUri)
		{
			EwsEmptyElement result;
			// The lookup key joins namespaceUri and name with a slash; on a miss, a new element is
			// created and passed to zdnuw.ccelz.
			if ((result = zdnuw.qjndl<EwsEmptyElement>(namespaceUri + "/" + name)) == null)
			{
				zdnuw.ccelz(result = new EwsEmptyElement(name, namespaceUri));
			}
			return result;
		}

		public EwsEmptyElement(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public void WriteTo(XmlWriter writer, tuvvy schemaVersion)
		{
			// Nothing is written when efknt is null; otherwise the prefix comes from
			// wifll.ivrkb(kpdfx).
			if (efknt != null)
			{
				writer.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			if (efknt != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
