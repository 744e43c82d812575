/*
 * Fills an ImGroupResponseMessage from XML. An ImGroup element is deserialized by an ImGroupReader
 * fetched by that name into o.ImGroup, and all other element or attribute nodes are forwarded to
 * the null-named fallback reader.
 */
using System.Xml;

namespace Ews
{
	internal class ImGroupResponseReader : ElementReader<ImGroupResponseMessage>
	{
		
		private ElementReader _anyAttributeReader;
		private ImGroupReader _imGroupReader;
		
		public static ImGroupResponseReader GetInstance(string name)
		{
            var instance = Pool.Get<ImGroupResponseReader>(name);
			if (instance == null)
			{
                instance = new ImGroupResponseReader(name);
                Pool.Add(instance);
			}
			return instance;
		}
		
		public ImGroupResponseReader(string name) : 
				base(name)
		{
			this._anyAttributeReader = ElementReader.GetInstance(null);
		}
		
		public override void ReadElement(XmlReader reader, ImGroupResponseMessage o)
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
								&& (elementName == "ImGroup")))
					{
						this._imGroupReader = ImGroupReader.GetInstance("ImGroup");
						o.ImGroup = this._imGroupReader.Deserialize(reader.ReadSubtree());
						// Repositions the outer reader by the ImGroup name after the subtree has
						// been consumed, before the NeedsAdvance and MoveNext steps continue the
						// loop.
						this.MoveToEndElement(reader, "ImGroup");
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
