/*
 * Fills a ConversationNode from XML. InternetMessageId and ParentInternetMessageId are copied from
 * their text nodes, and Items is deserialized by an ItemsReader fetched by that name. The switch
 * has no default, so other element names are ignored.
 */
using System.Xml;

namespace Ews
{
	internal class ConversationNodeReader : ElementReader<ConversationNode>
	{
		
		private ItemsReader _itemsReader;
		
		public static ConversationNodeReader GetInstance(string name)
		{
            var instance = Pool.Get<ConversationNodeReader>(name);
			if (instance == null)
			{
                instance = new ConversationNodeReader(name);
                Pool.Add(instance);
			}
			return instance;
		}
		
		public ConversationNodeReader(string name) : 
				base(name)
		{
		}
		
		public override void ReadElement(XmlReader reader, ConversationNode o)
		{
			if (this.IsAtStart(reader))
			{
				this.AdvanceReader(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element) 
						|| (reader.NodeType == XmlNodeType.Attribute))
				{
					string transientTagValue;
					string transientTagValue2;
					string localName = reader.LocalName;
					switch (localName)
					{
						case "InternetMessageId":
							// A self-closing message-id element is skipped, so the property keeps
							// its previous value.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								transientTagValue = reader.Value;
								o.InternetMessageId = transientTagValue;
							}
							break;
						case "ParentInternetMessageId":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								transientTagValue2 = reader.Value;
								o.ParentInternetMessageId = transientTagValue2;
							}
							break;
						case "Items":
							// The ItemsReader is fetched again on every match and kept in the
							// field only until the next one. It deserializes a subtree of the
							// Items element, and then MoveToEndElement repositions the outer
							// reader by the Items name.
							this._itemsReader = ItemsReader.GetInstance("Items");
							o.Items = this._itemsReader.Deserialize(reader.ReadSubtree());
							this.MoveToEndElement(reader, "Items");
							break;
					}
				}
				if (base.NeedsAdvance)
				{
					this.AdvanceReader(reader);
				}
			}
			while (this.MoveNext(reader));
		}
	}
}
