using System.Xml;
using Rebex.Net;

namespace sihpa
{
	//
	// Represents an entity of the ConversationSort type.
	//	
	// The ConversationSort type specifies sorting option for the ConversationIndexedItemView type.
	internal class ConversationSort : eqyxi
	{
		// Gets the existing entity proxy or creates and registers a new one.
		public static ConversationSort GetOrCreate(string localName, string namespaceUri)
		{
			// try get existing entity proxy
			ConversationSort? entity = fntwl.ixnks<ConversationSort>(namespaceUri + "/" + localName);

			// add new entity proxy
			if (entity is null)
			{
				// Reached only when no entity is stored under the key namespaceUri + "/" +
				// localName; the new proxy takes the same name pair, so it matches that key.
				entity = new ConversationSort(localName, namespaceUri);
				// Registered before returning so later calls with the same pair get this instance
				// rather than creating another.
				fntwl.aqnmg(entity);
			}

			// return entity proxy
			return entity;
		}

		// Instantiates a new ConversationSort object.
		public ConversationSort(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		// Saves the current state of the ConversationSort object to an XML element.
		public void Save(XmlWriter writer, cpdxx context)
		{
			// save property value
			if (this.coivz is not null)
				writer.WriteStartElement(
					xgugs.wcstj(this.nkopq),
					this.coivz,
					this.nkopq);

			// close open tag
			if (this.coivz is not null)
				writer.WriteEndElement();
		}
	}
}
