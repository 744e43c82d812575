/*
 * Fills a Conversation from XML. ConversationId goes to an ItemIdReader fetched under that name,
 * and SyncState is Base64-decoded into bytes. Each ConversationNode child of ConversationNodes is
 * deserialized by a ConversationNodeReader into a list that becomes o.ConversationNodes. Each
 * child reader receives a ReadSubtree reader, which covers just the current element and its
 * descendants. Other names are ignored.
 */
using System.Xml;
using System.Collections.Generic;

namespace Ews
{
	internal class ConversationReader : ElementReader<Conversation>
	{
		
		private ItemIdReader _conversationIdReader;
		private ConversationNodeReader _conversationNodeReader;
		
		public static ConversationReader GetInstance(string name)
		{
            var instance = Pool.Get<ConversationReader>(name);
			if (instance == null)
			{
                instance = new ConversationReader(name);
                Pool.Add(instance);
			}
			return instance;
		}
		
		public ConversationReader(string name) : 
				base(name)
		{
		}
		
		public override void ReadElement(XmlReader reader, Conversation o)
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
					string syncStateText;
					XmlReader transientReader;
					List<ConversationNode> conversationNodeList;
					string localName = reader.LocalName;
					switch (localName)
					{
						case "ConversationId":
							// The same ItemIdReader class is also fetched under the name
							// MovedItemId in MovedItemResponseReader.
							this._conversationIdReader = ItemIdReader.GetInstance("ConversationId");
							o.ConversationId = this._conversationIdReader.Deserialize(reader.ReadSubtree());
							this.MoveToEndElement(reader, "ConversationId");
							break;
						case "SyncState":
							// An empty SyncState leaves o.SyncState unchanged. Text that is not
							// valid Base64 makes FromBase64String throw a FormatException.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								syncStateText = reader.Value;
								o.SyncState = System.Convert.FromBase64String(syncStateText);
							}
							break;
						case "ConversationNodes":
							transientReader = reader.ReadSubtree();
							// The list is built per ConversationNodes element, so a second such
							// element replaces the first one's nodes. Children with other names
							// are stepped over by AdvanceReader and are not added.
							conversationNodeList = new List<ConversationNode>();
							while (this.ReadNext(transientReader))
							{
								if ((transientReader.NodeType == XmlNodeType.Element))
								{
									string childName = transientReader.LocalName;
									string childElementName = childName;
									if (((childName != null) 
												&& (childElementName == "ConversationNode")))
									{
										// Each matching child is deserialized from a subtree of
										// transientReader, and the nodes are kept in document
										// order.
										this._conversationNodeReader = ConversationNodeReader.GetInstance("ConversationNode");
										conversationNodeList.Add(this._conversationNodeReader.Deserialize(transientReader.ReadSubtree()));
										this.MoveToEndElement(reader, "ConversationNode");
									}
								}
								this.AdvanceReader(transientReader);
							}
							o.ConversationNodes = conversationNodeList.ToArray();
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
