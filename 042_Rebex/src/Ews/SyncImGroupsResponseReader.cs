/*
 * Fills a SyncImGroupsResponseMessage from XML. It has no named fields of its own: every element
 * or attribute node met while stepping through the current level goes to the fallback reader
 * fetched with a null name.
 */
using System.Xml;

namespace Ews
{
	internal class SyncImGroupsResponseReader : ElementReader<SyncImGroupsResponseMessage>
	{
		
		private ElementReader _anyAttributeReader;
		
		public static SyncImGroupsResponseReader GetInstance(string name)
		{
            // Returns the reader found in Pool under this name, or builds one and adds it to Pool
            // when the lookup yields null.
            var instance = Pool.Get<SyncImGroupsResponseReader>(name);
			if (instance == null)
			{
                instance = new SyncImGroupsResponseReader(name);
                Pool.Add(instance);
			}
			return instance;
		}
		
		public SyncImGroupsResponseReader(string name) : 
				base(name)
		{
			this._anyAttributeReader = ElementReader.GetInstance(null);
		}
		
		public override void ReadElement(XmlReader reader, SyncImGroupsResponseMessage o)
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
