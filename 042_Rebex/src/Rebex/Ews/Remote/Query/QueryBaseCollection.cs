using System.Xml;

namespace Rebex.Ews.Remote.Query
{
	internal class QueryBaseCollection : QueryElement
	{
		/// <summary>
		/// Returns the registered instance for the given name and namespace, or creates and registers a new one.
		/// </summary>
		/// <param name="name">The name of the collection.</param>
		/// <param name="uri">The namespace URI of the collection.</param>
		public static QueryBaseCollection Create (string name, string uri)
		{
			// The key is namespace, slash, name: "urn:a" and "Item" give "urn:a/Item".
			QueryBaseCollection obj = QueryBase.FindByUri<QueryBaseCollection>(uri + "/" + name);
			if (obj == null)
			{
				obj = new QueryBaseCollection(name, uri);
				QueryBase.Register(obj);
			}
			return obj;
		}

		public QueryBaseCollection (string name, string uri)
			: base(name, uri)
		{
		}

		public void WriteTo (XmlWriter writer, QueryWriteContext context)
		{
			// A null name writes nothing; the matching test below keeps the start and end elements
			// paired.
			if (Name != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(NamespaceUri), Name, NamespaceUri);
			}
			if (Name != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
