/*
 * Fills a CheckMowaInstalledResponseMessage from XML with no field mapping of its own. Each
 * element or attribute node found while stepping through the current level goes to the null-named
 * fallback ElementReader.
 */
using System.Xml;

namespace Ews
{
	internal class CheckMowaInstalledResponseReader : ElementReader<CheckMowaInstalledResponseMessage>
	{
		
		private ElementReader _anyAttributeReader;
		
		public static CheckMowaInstalledResponseReader GetInstance(string name)
		{
            var instance = Pool.Get<CheckMowaInstalledResponseReader>(name);
			if (instance == null)
			{
                instance = new CheckMowaInstalledResponseReader(name);
                Pool.Add(instance);
			}
			return instance;
		}
		
		public CheckMowaInstalledResponseReader(string name) : 
				base(name)
		{
			this._anyAttributeReader = ElementReader.GetInstance(null);
		}
		
		public override void ReadElement(XmlReader reader, CheckMowaInstalledResponseMessage o)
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
				// The reader is advanced here only when the base class reports NeedsAdvance.
				// MoveNext then decides whether another pass is made.
				if (base.NeedsAdvance)
				{
					this.AdvanceReader(reader);
				}
			}
			while (this.MoveNext(reader));
		}
	}
}
