/*
 * Fills a StatusResponseMessage from XML. It maps no fields itself and forwards each element or
 * attribute node to the null-named fallback reader.
 */
using System.Xml;

namespace Ews
{
	internal class StatusResponseReader : ElementReader<StatusResponseMessage>
	{
		
		private ElementReader _anyAttributeReader;
		
		public static StatusResponseReader GetInstance(string name)
		{
            var instance = Pool.Get<StatusResponseReader>(name);
			if (instance == null)
			{
                instance = new StatusResponseReader(name);
                Pool.Add(instance);
			}
			return instance;
		}
		
		public StatusResponseReader(string name) : 
				base(name)
		{
			// The fallback reader is obtained once in the constructor and is shared by every
			// ReadElement call on this instance.
			this._anyAttributeReader = ElementReader.GetInstance(null);
		}
		
		public override void ReadElement(XmlReader reader, StatusResponseMessage o)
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
					this._anyAttributeReader.ReadElement(reader, o);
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
