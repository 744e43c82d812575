/*
 * Writes a view's MaxEntriesReturned value as XML, optionally inside a wrapper element.
 * GetOrCreate shares one instance per namespace-and-name key.
 */
using System.Xml;

namespace bbxbl
{
	internal class EwsFindFoldersResponse : kiewt
	{
		public static EwsFindFoldersResponse GetOrCreate(string localName, string namespaceUri)
		{
			// The lookup key is the namespace URI, a slash, then the local name. On a miss, a new
			// instance is created and registered so that later calls reuse it.
			EwsFindFoldersResponse element = nmyjr.mkpmo<EwsFindFoldersResponse>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new EwsFindFoldersResponse(localName, namespaceUri);
				nmyjr.gzikk(element);
			}
			return element;
		}

		public EwsFindFoldersResponse(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, twdie view)
		{
			// When audfx is null no wrapper is opened, so any child is written into the writer's
			// current element. The closing check below must mirror this one.
			if (audfx != null)
			{
				writer.WriteStartElement(qzghv.zawau(xblkb), audfx, xblkb);
			}
			// MaxEntriesReturned is written only when view.fuunq is set.
			if (view.fuunq)
			{
				knsgv.hkepu(writer, view.rnaix, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", acmby.ttayb);
			}
			if (audfx != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
