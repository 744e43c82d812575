/*
 * Writes a create-item response message's conversation-identifier part as XML; Parse emits only an
 * empty wrapper element, or nothing when ElementName is null, and GetInstance reuses one instance
 * per namespace and local name.
 */
namespace Rebex.Exchange
{
	internal class CreateItemResponseMessageConversationId : ResponseMessageIdBase
	{
		public CreateItemResponseMessageConversationId(string localName, string ns) : base(localName, ns)
		{
		}
		public static CreateItemResponseMessageConversationId GetInstance(string localName, string ns)
		{
			
			var key = ns + "/" + localName;
			var value = Nodes.Get<CreateItemResponseMessageConversationId>(key);
			if (value == null)
			{
				value = new CreateItemResponseMessageConversationId(localName, ns);
				Nodes.Add(value);
			}
			return value;
			
		}

		public void Parse(System.Xml.XmlWriter writer, CreateItemResponseMessage item)
		{
			// Start and end tags share the same null check, so they are always written as a pair
			// or not at all.
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringHelper.AddBrackets(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
