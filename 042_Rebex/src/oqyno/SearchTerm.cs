using System.Xml;

namespace oqyno
{
	/// <summary>
	/// Represents an XML element that holds the start date of a specific occurrence.
	/// </summary>
	internal class SearchTerm : XmlOptions
	{
		///<summary>
		/// Returns the cached instance for the given element, creating it if needed
		///</summary>
		///<param name="name">Local name of the element</param>
		///<param name="namespaceUri">Namespace URI of the element</param>
		public static SearchTerm CreateSearchTerm(string name, string namespaceUri)
		{
			// The lookup key joins namespace and name with a slash.
			SearchTerm term = XmlObjectCache.Find<SearchTerm>(namespaceUri + "/" + name);
			if (term == null)
			{
				term = new SearchTerm(name, namespaceUri);
				XmlObjectCache.Add(term);
			}

			return term;
		}
		///<summary>
		/// Initializes new instance of SearchTerm class
		///</summary>
		///<param name="name">Local name of the element</param>
		///<param name="namespaceUri">Namespace URI of the element</param>
		public SearchTerm(string name, string namespaceUri):base(name, namespaceUri)
		{
		}
		///<summary>
		/// Write the element to xml document
		///</summary>
		///<param name="writer">Instance of open XmlWriter to write to</param>
		///<param name="instance">Instance of SpecificOccurrence class where wanted occurrence start date is</param>
		public void Write(XmlWriter writer, SpecificOccurrence instance)
		{
			// With a null Name no wrapper element is opened, so StartDate goes straight into the
			// writer's current element.
			if (Name != null) writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), Name, NamespaceUri);
			// StartDate always goes in the Exchange types namespace, whatever namespace the
			// wrapper uses.
			XmlUtil.WriteString(writer, instance.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", EwsOptions.Trace);
			// Uses the same null check as the start element so the start and end calls stay
			// paired.
			if (Name != null) writer.WriteEndElement();
		}
	}
}
