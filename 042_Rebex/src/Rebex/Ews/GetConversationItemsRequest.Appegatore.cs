using System.Xml;

namespace Rebex.Ews
{
	/// <summary>
	/// Represents a list of parameters specifying details of the request.
	/// </summary>
	internal class GetConversationItemsRequest : PropertyValueContainer
	{
		/// <summary>
		/// Gets the registered element for a given name and prefix, creating and registering it when missing.
		/// </summary>
		public static GetConversationItemsRequest Instance(string name, string prefix)
		{
			// Different prefixes give separate cached instances for one name.
			string key = prefix + "/" + name;
			GetConversationItemsRequest result = XmlElement.Instance<GetConversationItemsRequest>(key);
			if (result == null)
			{
				result = new GetConversationItemsRequest(name, prefix);
				XmlElement.Register(result);
			}
			return result;
		}

		public GetConversationItemsRequest(string localName, string prefix) : base(localName, prefix) { }

		/// <summary>
		/// Writes this element and the given values into a given <see cref="XmlWriter" />.
		/// </summary>
		public void Write(XmlWriter writer, GetConversationItemsProperties property)
		{
			// Without a prefix no wrapper is written and the child lands in the writer's current
			// element; this check must match the closing one.
			if (_prefix != null)
				writer.WriteStartElement(XmlTools.TransformName(_name), _prefix, _name);

			// Omitted entirely when unset.
			if (property.HasMaxEntriesReturned)
				XmlValueWriter.WriteElement(writer, property.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueFormat.Default);

			if (_prefix != null)
				writer.WriteEndElement();
		}
	}
}
