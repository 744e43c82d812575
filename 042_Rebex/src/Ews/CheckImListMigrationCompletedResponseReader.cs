/*
 * Fills a CheckImListMigrationCompletedResponseMessage from XML. It maps no fields of its own and
 * forwards each element or attribute node at the current level to the fallback ElementReader
 * fetched with a null name.
 */
using System.Xml;

namespace Ews
{
	internal class CheckImListMigrationCompletedResponseReader : ElementReader<CheckImListMigrationCompletedResponseMessage>
	{
		
		private ElementReader _anyAttributeReader;
		
		public static CheckImListMigrationCompletedResponseReader GetInstance(string name)
		{
            var instance = Pool.Get<CheckImListMigrationCompletedResponseReader>(name);
			if (instance == null)
			{
                instance = new CheckImListMigrationCompletedResponseReader(name);
                Pool.Add(instance);
			}
			return instance;
		}
		
		public CheckImListMigrationCompletedResponseReader(string name) : 
				base(name)
		{
			// The fallback reader is fetched once, when the instance is built, and is then used
			// for every node this reader meets.
			this._anyAttributeReader = ElementReader.GetInstance(null);
		}
		
		public override void ReadElement(XmlReader reader, CheckImListMigrationCompletedResponseMessage o)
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
