/*
 * Supplies GetItem request objects and writes them as XML. GetInstance reuses a MessageCache entry
 * found under the namespace and name atoms, or builds and caches a new one. WriteXml opens the
 * element in DefaultNSAtom, with a prefix derived from that atom, adds an optional
 * MaxEntriesReturned child and closes it.
 */
using System.Xml;

namespace Rebex.Ews.Requests
{
	#region Request XML

	internal class GetItemRequest : SingleElementRequest
	{
		/// <summary>
		/// Gets the instance of the request identified by the specified XML namespace and local name atoms.
		/// </summary>
		public static GetItemRequest GetInstance(string nameAtom, string nsAtom)
		{
			// The key joins the namespace before the name, for example "n" and "GetItem" give
			// "n/GetItem".
			string cacheKey = nsAtom + "/" + nameAtom;
			var cachedInstance = MessageCache.Get<GetItemRequest>(cacheKey);
			if (cachedInstance == null)
			{
				cachedInstance = new GetItemRequest(nameAtom, nsAtom);
				MessageCache.Add(cachedInstance);
			}
			return cachedInstance;
		}

		public GetItemRequest(string name, string ns)
			: base(name, ns)
		{
		}

		public void WriteXml(XmlWriter writer, ConfigurationGetItem request)
		{
			if (NameAtom != null)
			{
				writer.WriteStartElement(NamespaceAtomTable.UnNameAtom(DefaultNSAtom), NameAtom, DefaultNSAtom);
			}

			// The child is written only when the Specified flag is set, so an unset value adds no
			// element.
			if (request.MaxEntriesReturnedSpecified)
			{
				XmlValueWriter.WriteElement(writer, request.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", ValueFormat.Default);
			}

			// Checks the same condition as the start, keeping start and end tags paired.
			if (NameAtom != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion
}
