/*
 * Writes a post-item response message's item-identifier part as XML, wrapped in an element when
 * ElementName is set, with GetInstance reusing one instance per namespace and local name.
 */
namespace Rebex.Exchange
{
	internal class PostItemResponseMessageItemId : ResponseMessageIdBase
	{
		public PostItemResponseMessageItemId(string localName, string ns) : base(localName, ns)
		{
		}
		public static PostItemResponseMessageItemId GetInstance(string localName, string ns)
		{
			
			// Key joins namespace and local name with a slash, so ns "urn:a" and name "Id" give
			// "urn:a/Id"; a miss creates the object and adds it to Nodes.
			var key = ns + "/" + localName;
			var value = Nodes.Get<PostItemResponseMessageItemId>(key);
			if (value == null)
			{
				value = new PostItemResponseMessageItemId(localName, ns);
				Nodes.Add(value);
			}
			return value;
			
		}

		public void Parse(System.Xml.XmlWriter writer, PostItemResponseMessage item)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringHelper.AddBrackets(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			// MaxEntriesReturned is written only when its Specified flag is set, in the Exchange
			// types namespace with integer formatting.
			if (item.MaxEntriesReturnedSpecified)
			{
				ValueWriter.WriteBasicValue(writer, item.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", QueryParameters.IntegerFormat);
			}
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
