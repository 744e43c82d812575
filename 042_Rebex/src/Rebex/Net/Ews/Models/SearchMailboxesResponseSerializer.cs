/*
 * Writes a SearchMailboxes response inside an optional wrapper element: first the shared
 * response-message fields of the same value, then at most one SearchMailboxesResult element in the
 * messages namespace, written by SearchMailboxesResultSerializer.
 */
using System.Xml;
using Rebex.ServiceModel;

namespace Rebex.Net.Ews.Models
{
	/// <summary>A typed XSerializer class for a response holding a 'SearchMailboxesResult' element.</summary>
	internal class SearchMailboxesResponseSerializer : XSerializer<SearchMailboxesResponse>
	{
		private ResponseMessageSerializer responseSerializer;
		
		/// <summary>
		/// Filled from the cache only when a result is present.
		/// </summary>
		private SearchMailboxesResultSerializer resultSerializer;
		
		public static SearchMailboxesResponseSerializer GetInstance(string elementName, string xmlNamespace)
		{
			SearchMailboxesResponseSerializer result = SerializerCache.Get<SearchMailboxesResponseSerializer>(xmlNamespace + "/" + elementName);
			
			while (result is null)
			{
				result = new SearchMailboxesResponseSerializer(elementName, xmlNamespace);
				SerializerCache.Add(result);
			}
			
			return result;
		}
		
		
		public SearchMailboxesResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// A null element name keeps ResponseMessageSerializer from opening a tag, so its
			// fields become direct children of this response element.
			responseSerializer = ResponseMessageSerializer.GetInstance(null, xmlNamespace);
		}
		
		public override void Serialize(XmlWriter writer, SearchMailboxesResponse value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			}
			
			responseSerializer.Serialize(writer, value);
			
			// A null result writes nothing after the response-message fields; otherwise the result
			// element follows them.
			if (value.SearchMailboxesResult != null)
			{
				resultSerializer = SearchMailboxesResultSerializer.GetInstance("SearchMailboxesResult", "http://schemas.microsoft.com/exchange/services/2006/messages");
				
				resultSerializer.Serialize(writer, value.SearchMailboxesResult);
			}
			
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
