/*
 * Fills a ConversationResponseMessage from XML. A Conversation element is deserialized by a
 * ConversationReader fetched by that name, which in turn uses ConversationNodeReader and
 * ItemsReader for the nested parts. Every other element or attribute goes to the null-named
 * fallback reader.
 */
using System.Xml;

namespace Ews
{
	internal class ConversationResponseReader : ElementReader<ConversationResponseMessage>
	{
		
		private ElementReader _anyAttributeReader;
		private ConversationReader _conversationReader;
		
		public static ConversationResponseReader GetInstance(string name)
		{
            var instance = Pool.Get<ConversationResponseReader>(name);
			if (instance == null)
			{
                instance = new ConversationResponseReader(name);
                Pool.Add(instance);
			}
			return instance;
		}
		
		public ConversationResponseReader(string name) : 
				base(name)
		{
			this._anyAttributeReader = ElementReader.GetInstance(null);
		}
		
		public override void ReadElement(XmlReader reader, ConversationResponseMessage o)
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
								&& (elementName == "Conversation")))
					{
						// The ConversationReader receives only the Conversation subtree. The outer
						// reader is then moved by name to that element's end before the loop goes
						// on.
						this._conversationReader = ConversationReader.GetInstance("Conversation");
						o.Conversation = this._conversationReader.Deserialize(reader.ReadSubtree());
						this.MoveToEndElement(reader, "Conversation");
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
