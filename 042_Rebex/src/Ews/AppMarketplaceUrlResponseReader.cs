/*
 * Fills an AppMarketplaceUrlResponseMessage from XML. It copies the text of the AppMarketplaceUrl
 * element into o.MarketplaceURL and hands every other element or attribute to the fallback reader
 * fetched with a null name.
 */
using System.Xml;

namespace Ews
{
	internal class AppMarketplaceUrlResponseReader : ElementReader<AppMarketplaceUrlResponseMessage>
	{
		
		private ElementReader _anyAttributeReader;
		
		public static AppMarketplaceUrlResponseReader GetInstance(string name)
		{
            var instance = Pool.Get<AppMarketplaceUrlResponseReader>(name);
			if (instance == null)
			{
                instance = new AppMarketplaceUrlResponseReader(name);
                Pool.Add(instance);
			}
			return instance;
		}
		
		public AppMarketplaceUrlResponseReader(string name) : 
				base(name)
		{
			this._anyAttributeReader = ElementReader.GetInstance(null);
		}
		
		public override void ReadElement(XmlReader reader, AppMarketplaceUrlResponseMessage o)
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
					string transientTagValue;
					string elementName = localName;
					if (((localName != null) 
								&& (elementName == "AppMarketplaceUrl")))
					{
						// A self-closing AppMarketplaceUrl has no text node, so MarketplaceURL
						// keeps its previous value. Otherwise Read steps onto the text node, and
						// its Value is stored as-is, with no trimming or URL checks.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							transientTagValue = reader.Value;
							o.MarketplaceURL = transientTagValue;
						}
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
