/*
 * Fills a SetImGroupPortalSettingsResponseMessage from XML with no field mapping of its own. Each
 * element or attribute node at the current level is handed to the fallback ElementReader fetched
 * with a null name.
 */
using System.Xml;

namespace Ews
{
	internal class SetImGroupPortalSettingsResponseReader : ElementReader<SetImGroupPortalSettingsResponseMessage>
	{
		
		private ElementReader _anyAttributeReader;
		
		public static SetImGroupPortalSettingsResponseReader GetInstance(string name)
		{
            var instance = Pool.Get<SetImGroupPortalSettingsResponseReader>(name);
			if (instance == null)
			{
                instance = new SetImGroupPortalSettingsResponseReader(name);
                Pool.Add(instance);
			}
			return instance;
		}
		
		public SetImGroupPortalSettingsResponseReader(string name) : 
				base(name)
		{
			this._anyAttributeReader = ElementReader.GetInstance(null);
		}
		
		public override void ReadElement(XmlReader reader, SetImGroupPortalSettingsResponseMessage o)
		{
			// When IsAtStart holds, the reader is advanced once before the loop. Each pass then
			// handles the current node, and MoveNext decides whether to continue.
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
