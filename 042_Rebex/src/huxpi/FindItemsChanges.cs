using System.Xml;

namespace huxpi
{
	/// <summary>
	/// Nadřazené kolekce odpovědi.
	/// </summary>
	internal class FindItemsChanges : dpfpc
	{
		#region Factory

		/// <summary>
		/// Vytvoří mapovanou kolekci odpovědi.
		/// </summary>
		/// <param name="name">Název kolekce.</param>
		/// <param name="bindedPrefix">Předpona jmenného prostoru mapované kolekce.</param>
		/// <returns>Inicializovaná kolekce odpovědi.</returns>
		public static FindItemsChanges GetOrCreate(string name, string bindedPrefix)
		{
			// The key is prefix, slash, name, as for the sync collection; only a miss creates and
			// registers a new one.
			FindItemsChanges collection = edrcp.muzog<FindItemsChanges>(bindedPrefix + "/" + name);
			if (collection == null)
			{
				collection = new FindItemsChanges(name, bindedPrefix);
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
		public FindItemsChanges(string name, string bindedPrefix) :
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
		public void WriteXml(System.Xml.XmlWriter writer, dhcxb request)
		{
			// Nothing is written between start and end, so the output is an empty element or
			// nothing.
			if (this.ykwbb != null)
			{
				writer.WriteStartElement(wuoiw.svnxj(this.ewdhn), this.ykwbb, this.ewdhn);
			}


			// This is guarded like the start tag to keep the writer's elements balanced.
			if (this.ykwbb != null)
			{
				writer.WriteEndElement();
			}
		}
		#endregion
	}
}
