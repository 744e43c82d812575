using System.Xml;

namespace huxpi
{
	/// <summary>
	/// Nadřazené kolekce odpovědi.
	/// </summary>
	internal class SyncFolderItemsChanges : dpfpc
	{
		#region Factory

		/// <summary>
		/// Vytvoří mapovanou kolekci odpovědi.
		/// </summary>
		/// <param name="name">Název kolekce.</param>
		/// <param name="bindedPrefix">Předpona jmenného prostoru mapované kolekce.</param>
		/// <returns>Inicializovaná kolekce odpovědi.</returns>
		public static SyncFolderItemsChanges GetOrCreate(string name, string bindedPrefix)
		{
			// The lookup key joins prefix and name with a slash, so "t" and "Changes" give
			// "t/Changes".
			SyncFolderItemsChanges collection = edrcp.muzog<SyncFolderItemsChanges>(bindedPrefix + "/" + name);
			if (collection == null)
			{
				// Only a miss builds and registers a new collection, so later calls with the same
				// pair get the stored one.
				collection = new SyncFolderItemsChanges(name, bindedPrefix);
				edrcp.jijwq(collection);
			}
			return collection;
		}

		#endregion Factory 

		#region Constructors

		/// <summary>
		/// Inicializuje kolekci odpovědi.
		/// </summary>
		/// <param name="name">Název kolekce.</param>
		/// <param name="bindedPrefix">Předpona jmenného prostoru mapované kolekce.</param>
		public SyncFolderItemsChanges(string name, string bindedPrefix) :
			base(name, bindedPrefix)
		{

		}
		#endregion

		#region EWS Serialization

		/// <summary>
		/// Zapíše aktuální kolekci ve formátu XML.
		/// </summary>
		/// <param name="writer">Výstupní proud.</param>
		/// <param name="request">Požadavek odpovědi.</param>
		public void WriteXml(System.Xml.XmlWriter writer, vhtsd request)
		{
			if (this.ykwbb != null)
			{
				writer.WriteStartElement(wuoiw.svnxj(this.ewdhn), this.ykwbb, this.ewdhn);
			}


			// MaxEntriesReturned goes inside the element when one was opened, otherwise into the
			// writer's current element.
			if (request.dysdq)
			{
				rpexx.sikzc(writer, request.cntjx, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", kzbcb.ubtup);
			}

			// This uses the same test as the start tag, so only an element opened here is closed.
			if (this.ykwbb != null)
			{
				writer.WriteEndElement();
			}
		}
		#endregion
	}
}
