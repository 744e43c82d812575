namespace Rebex.Ews
{
	using System.Xml;

	internal class CachedElement : ElementBase
	{
		/// <summary>
		/// Gets an object from the cache by id.
		/// </summary>
		/// <param name="id"> The id to use to find the object in the cache.</param>
		/// <param name="owner"> The owner of the object. </param>
		/// <returns> The cached object.</returns>
		public static CachedElement GetOrCreate(string id,string owner)
		{	
            // The cache key is owner, slash, id: owner "a" with id "b" looks up "a/b".
            CachedElement element = ElementCache.Get<CachedElement>(owner + "/" + id);
            if (element == null)
            {
                element = new CachedElement(id, owner);
                ElementCache.Add(element);
            }
            return element;

        }
		
		public CachedElement(string id, string owner) : base(id, owner) {}
		
		/// <summary>
		/// Serialize the current object to the given XmlWriter.
		/// </summary>
		/// <param name="writer"> Xml writer to write the object to.</param>
		public void WriteTo(System.Xml.XmlWriter writer, SerializationContext context)
		{
			// When LocalName is null nothing is written; the same test guards the end tag so start
			// and end stay paired, giving an empty element.
			if (this.LocalName != null) writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), this.LocalName, NamespaceUri);
			if (this.LocalName != null) writer.WriteEndElement();
		}
		
	}
}
