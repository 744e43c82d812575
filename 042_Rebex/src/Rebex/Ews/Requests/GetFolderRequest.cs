/*
 * Supplies GetFolder request objects and writes them as XML. GetInstance looks up MessageCache by
 * the namespace and name atoms and builds and caches a new instance on a miss, so later calls with
 * the same atoms can reuse it. WriteXml writes only an empty element.
 */
using System.Xml;

namespace Rebex.Ews.Requests
{
	#region Request XML

	internal class GetFolderRequest : SingleElementRequest
	{

		/// <summary>
		/// Gets the instance of the request identified by the specified XML namespace and local name atoms.
		/// </summary>
		public static GetFolderRequest GetInstance(string nameAtom, string nsAtom)
		{
			// For example, nsAtom "n" and nameAtom "GetFolder" give the key "n/GetFolder".
			string cacheKey = nsAtom + "/" + nameAtom;
			var cachedInstance = MessageCache.Get<GetFolderRequest>(cacheKey);
			if (cachedInstance == null)
			{
				cachedInstance = new GetFolderRequest(nameAtom, nsAtom);
				MessageCache.Add(cachedInstance);
			}
			return cachedInstance;
		}

		public GetFolderRequest(string name, string ns)
			: base(name, ns)
		{
		}

		public void WriteXml(XmlWriter writer, ConfigurationGetFolder request)
		{
			if (NameAtom != null)
			{
				writer.WriteStartElement(NamespaceAtomTable.UnNameAtom(DefaultNSAtom), NameAtom, DefaultNSAtom);
			}

			// Mirrors the start check, so an end tag is written only when a start tag was.
			if (NameAtom != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion
}
