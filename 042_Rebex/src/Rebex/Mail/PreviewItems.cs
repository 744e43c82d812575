/*
 * Keeps one PreviewItems per id and preview pair in SiteRegistry, and writes an empty element
 * named by mapi when mapi is set.
 */
using System.Xml;

using Rebex;
using Rebex.Net;
using Rebex.Mail;

namespace Rebex.Mail 
{
	internal class PreviewItems : Site
	{
		public static PreviewItems Get(string preview, string id)
		{
			// Registry key is id, slash, preview: id "a" with preview "b" gives "a/b".
			PreviewItems site = SiteRegistry.Get<PreviewItems>(id + "/" + preview);
			
			if (site == null)
			{
				site = new PreviewItems(preview, id);
				SiteRegistry.Add(site);
			}

			return site;
		}

		public PreviewItems(string preview, string id)
			: base(preview, id)
		{
		}

		public void WriteMapi(XmlWriter writer, Access access)
		{
			if (mapi != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(namespaceUri), mapi, namespaceUri);
			}

			// Repeats the same check so the end element closes exactly the start element opened
			// above.
			if (mapi != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
