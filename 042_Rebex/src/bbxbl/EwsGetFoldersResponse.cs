/*
 * Writes an empty XML element named audfx in namespace xblkb. GetOrCreate caches one instance per
 * namespace-and-name key.
 */
using System.Xml;

namespace bbxbl
{
	internal class EwsGetFoldersResponse : kiewt
	{
		public static EwsGetFoldersResponse GetOrCreate(string localName, string namespaceUri)
		{
			// The key is the namespace URI and local name joined by a slash. A miss creates and
			// registers the instance.
			EwsGetFoldersResponse element = nmyjr.mkpmo<EwsGetFoldersResponse>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new EwsGetFoldersResponse(localName, namespaceUri);
				nmyjr.gzikk(element);
			}
			return element;
		}

		public EwsGetFoldersResponse(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, uynvd options)
		{
			// When audfx is null this method writes nothing. Otherwise it emits a start and end
			// tag with no content.
			if (audfx != null)
			{
				writer.WriteStartElement(qzghv.zawau(xblkb), audfx, xblkb);
			}
			if (audfx != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
