/*
 * Fills a MovedItemResponseMessage from XML. A MovedItemId element is deserialized by an
 * ItemIdReader fetched under that name into o.MovedItemId. Every other element or attribute goes
 * to the fallback reader fetched with a null name.
 */
using System.Xml;

namespace Ews
{
	internal class MovedItemResponseReader : ElementReader<MovedItemResponseMessage>
	{
		
		private ElementReader _anyAttributeReader;
		private ItemIdReader _movedItemIdReader;
		
		public static MovedItemResponseReader GetInstance(string name)
		{
            var instance = Pool.Get<MovedItemResponseReader>(name);
			if (instance == null)
			{
                instance = new MovedItemResponseReader(name);
                Pool.Add(instance);
			}
			return instance;
		}
		
		public MovedItemResponseReader(string name) : 
				base(name)
		{
			this._anyAttributeReader = ElementReader.GetInstance(null);
		}
		
		public override void ReadElement(XmlReader reader, MovedItemResponseMessage o)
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
					string localName = reader.LocalName;
					string elementName = localName;
					if (((localName != null) 
								&& (elementName == "MovedItemId")))
					{
						// The same ItemIdReader class serves ConversationId in ConversationReader.
						// Here it is fetched under the name MovedItemId and reads only that
						// element's subtree.
						this._movedItemIdReader = ItemIdReader.GetInstance("MovedItemId");
						o.MovedItemId = this._movedItemIdReader.Deserialize(reader.ReadSubtree());
						this.MoveToEndElement(reader, "MovedItemId");
					}
					else
					{
						this._anyAttributeReader.ReadElement(reader, o);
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
